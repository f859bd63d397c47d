/// <summary>
/// 成长基金：购买说明、需要的VIP等级、价格、返利百分比
/// </summary>
public class GrowupFundVo
{
    public int id;
    public string buy_desc;
    public string desc;
    /// <summary>
    /// VIP level the summary names as needed to buy the fund.
    /// </summary>
    public int vip_lv;
    public int diamond;
    /// <summary>
    /// Rebate as a whole-number percentage.
    /// </summary>
    public int percentage;
}
