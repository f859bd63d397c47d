using HKNetCore;

/// <summary>
/// 物品换位: the two positions (shorts). The items there swap places in HKRoleItemManager, then
/// HKEventSystem.exchangeItem (event 1024) gets { item now at the second position, the first
/// position, item now at the first position, the second position }; either item may be null.
/// </summary>
public class C100506_UpdateItemPostion
{
    public static void parseData()
    {
        short from = HKNetWorkMessageBack.ReadShort();
        short to = HKNetWorkMessageBack.ReadShort();
        var items = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems();
        HKItemDataL fromData = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItemByPostion(from);
        HKItemDataL toData = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItemByPostion(to);
        items.Remove(from);
        items.Remove(to);
        if (fromData != null)
        {
            fromData.postion = to;
            items[to] = fromData;
        }
        if (toData != null)
        {
            toData.postion = from;
            items[from] = toData;
        }
        HKEventSystem.getInstance().broadcastEvent(1024, new object[] { fromData, from, toData, to });
    }
}
