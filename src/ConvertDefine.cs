/// <summary>
/// 属性转换定义
/// </summary>
public class ConvertDefine
{
    /// <summary>
    /// 属性key，与 HKSpritePropertyDefine 的属性编号一致
    /// </summary>
    public static class PropertyKey
    {
        /// <summary>
        /// Each key copies a constant from HKSpritePropertyDefine, so these are compile-time values
        /// that can serve as switch cases.
        /// </summary>
        public const int MaxHp = HKSpritePropertyDefine.MAX_HP;
        /// <summary>
        /// HP reads CURR_HP, the current value, while MaxHp reads MAX_HP.
        /// </summary>
        public const int HP = HKSpritePropertyDefine.CURR_HP;
        public const int TurnedTime = HKSpritePropertyDefine.TURNED_LIFE_TIME;
        public const int Attack = HKSpritePropertyDefine.ATTACK;
        public const int Defence = HKSpritePropertyDefine.DEFENCE;
        public const int Crit = HKSpritePropertyDefine.CRT;
        public const int CritResistance = HKSpritePropertyDefine.CRT_RESISTANCE;
        public const int CritMagnification = HKSpritePropertyDefine.CRT_MAGNIFICATION;
        public const int CritMagnifitacionReduction = HKSpritePropertyDefine.CRT_MAGNIFICATION_REDUCTION;
    }
}
