using HKNetCore;

/// <summary>
/// 地下城产出排行: the dungeon id (byte, 0 = no data), handed as int to HKEventSystem.DungeonOutputSort
/// (event 1012).
/// </summary>
public class C101231_DungeonOutputSort_Back
{
    public static void parseData()
    {
        int dungeonId = HKNetWorkMessageBack.ReadByte();
        HKEventSystem.getInstance().broadcastEvent(1012, dungeonId);
    }
}
