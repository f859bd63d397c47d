using HKNetCore;

/// <summary>
/// 删除物品: the item's position (short), handed to HKEventSystem.deleteItem (event 1022).
/// </summary>
public class C100502_DeleteItem
{
    public static void parseData()
    {
        short postion = HKNetWorkMessageBack.ReadShort();
        HKEventSystem.getInstance().broadcastEvent(1022, postion);
    }
}
