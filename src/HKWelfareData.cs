/*
 * Holds one welfare or activity entry as plain fields; countdown entries pair a duration in
 * seconds with the Time.time at which it was received.
 */
using System.Collections.Generic;

/// <summary>
/// 一个福利/活动条目
/// </summary>
public class HKWelfareData
{
    public int id;
    public int welfare_type;
    /// <summary>显示样式：1图片，3倒计时，4成长基金，10累计充值，11充值...</summary>
    public int style;
    public int time_type;
    public string content_desc;
    public string activity_desc;
    public string show_time;
    public string pic2;
    /// <summary>完成条件的目标值(倒计时类为秒)</summary>
    public int value;
    /// <summary>当前进度</summary>
    public int Progress;
    /// <summary>已领取</summary>
    public bool isComplete;
    /// <summary>
    /// Gold and diamond rewards are kept separately from the item rewards in local_add_goods.
    /// </summary>
    public int add_gold;
    public int add_diamond;
    /// <summary>奖励：职业(-1为全部) -> (物品id, 数量)</summary>
    public Dictionary<int, List<KeyValuePair<int, int>>> local_add_goods = new Dictionary<int, List<KeyValuePair<int, int>>>();
    /// <summary>倒计时时长，0 为不限时</summary>
    public int time;
    /// <summary>收到数据时的 Time.time</summary>
    public float timeMark;
    /// <summary>活动剩余秒数</summary>
    public long dueDate;
    /// <summary>收到剩余秒数时的 Time.time</summary>
    public float lastTime;
}
