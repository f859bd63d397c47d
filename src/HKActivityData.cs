/// <summary>
/// 福利/活动窗口的一个页签
/// </summary>
public class HKActivityData
{
    /// <summary>福利类型，也是页签的key</summary>
    public int welfare_type;
    public string tab_name;
    /// <summary>0 为限时活动(显示角标)</summary>
    public int time_type;
    /// <summary>页签上的大图</summary>
    public string pic1;
    /// <summary>有可领取的奖励时显示红点</summary>
    public bool showTip;
}
