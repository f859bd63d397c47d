/// <summary>
/// 时空裂缝积分表的一行
/// </summary>
public class TableTimeFamJiFen
{
    public int level;
    public int jifen;
    public int in_time;
}
