/// <summary>
/// 时空裂缝积分奖励表的一行
/// </summary>
public class TableTimeFamJiFenReward
{
    public int id;
    public int jifen;
    public string add_goods;
}
