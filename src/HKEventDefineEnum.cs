/// <summary>
/// 事件id.
/// </summary>
public class HKEventDefineEnum
{
    public const int PopItemAdvice = 1201;              // 道具不足, object[] { item id, count, window }
    public const int ShowMoreStrongMenuLayer = 1202;    // 我要变强 菜单项
}
