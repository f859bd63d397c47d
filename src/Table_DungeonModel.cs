/// <summary>
/// 地下城等级表的一行
/// </summary>
public class Table_DungeonModel
{
    public int level;
    public int open_room_count;
}
