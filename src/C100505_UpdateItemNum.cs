using HKNetCore;

/// <summary>
/// 物品数量变化: the position and the new count (shorts), handed as object[] to
/// HKEventSystem.updateItemNum (event 1021).
/// </summary>
public class C100505_UpdateItemNum
{
    public static void parseData()
    {
        short postion = HKNetWorkMessageBack.ReadShort();
        short num = HKNetWorkMessageBack.ReadShort();
        HKEventSystem.getInstance().broadcastEvent(1021, new object[] { postion, num });
    }
}
