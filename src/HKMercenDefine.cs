/// <summary>
/// 佣兵定义
/// </summary>
public class HKMercenDefine
{
    /// <summary>
    /// 佣兵元素, 数值与 HKSpriteDefine.HKElementDefine 一致(1-6)
    /// </summary>
    public enum HKMercenElement
    {
        Fire = 1,
        Thunder = 2,
        Poison = 3,
        Light = 4,
        Ice = 5,
        Wind = 6
    }
}
