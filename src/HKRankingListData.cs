/// <summary>
/// 排行榜/目标奖励列表的一行
/// </summary>
public class HKRankingListData
{
    public int Id;                              //玩家id
    public string name;
    public int job;                             //职业
    public TableTimeFamJiFenReward JiFenItem;   //积分目标奖励
    public int MuBiaoAwardType;                 //2 已领取 3 未达成 4 可领取
}
