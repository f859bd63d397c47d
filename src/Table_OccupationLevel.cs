/// <summary>
/// 职业等级表的一行
/// </summary>
public class Table_OccupationLevel
{
    public int level;
    public long next_level_exp;
}
