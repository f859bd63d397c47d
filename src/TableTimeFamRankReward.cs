/// <summary>
/// 时空裂缝排名奖励表的一行
/// </summary>
public class TableTimeFamRankReward
{
    public int id;
    public string add_goods;
}
