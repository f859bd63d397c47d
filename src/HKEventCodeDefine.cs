/// <summary>
/// 事件id: CODE_xxxx is event xxxx.
/// </summary>
public class HKEventCodeDefine
{
    public const int CODE_1007 = 1007;  // 战力变化 int[] { before, change }
}
