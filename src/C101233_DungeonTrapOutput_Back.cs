using HKNetCore;

/// <summary>
/// 金币机关产出领取: the dungeon id, handed as int to HKEventSystem.DungeonOutput (event 1014),
/// which empties the coin trap and plays the gather animation.
/// </summary>
public class C101233_DungeonTrapOutput_Back
{
    public static void parseData()
    {
        int dungeonId = HKNetWorkMessageBack.ReadInt();
        HKEventSystem.getInstance().broadcastEvent(1014, dungeonId);
    }
}
