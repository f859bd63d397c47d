/// <summary>
/// 货币定义
/// </summary>
public class HKMoneyDefine
{
    /// <summary>
    /// 货币类型，取值同 HKSpritePropertyDefine 的属性编号
    /// </summary>
    public enum CurrencyType
    {
        pvpScore = 20,      //pvp精力 = CURR_PVPVIGOR
    }
}
