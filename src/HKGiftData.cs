using System.Collections.Generic;

/// <summary>
/// 登录礼包的一天
/// </summary>
public class HKGiftData
{
    public int day;
    /// <summary>奖励(物品id, 数量)</summary>
    public List<KeyValuePair<int, int>> itemList = new List<KeyValuePair<int, int>>();
    /// <summary>0可领取，1已领取，2未达到</summary>
    public int state;
}
