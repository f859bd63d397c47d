using HKNetCore;

/// <summary>
/// 单个物品更新: one item in HKItemDataL's field order (itemModelId int, num int, grade byte,
/// postion short, capacity int, a short count of StoneIds ints), handed to
/// HKEventSystem.updateItemInfo (event 1023), which adds or replaces it.
/// </summary>
public class C100508_OneItemBack
{
    public static void parseData()
    {
        HKEventSystem.getInstance().broadcastEvent(1023, ReadItem());
    }

    public static HKItemDataL ReadItem()
    {
        HKItemDataL item = new HKItemDataL();
        item.itemModelId = HKNetWorkMessageBack.ReadInt();
        item.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(item.itemModelId);
        item.num = HKNetWorkMessageBack.ReadInt();
        item.grade = HKNetWorkMessageBack.ReadByte();
        item.postion = HKNetWorkMessageBack.ReadShort();
        item.capacity = HKNetWorkMessageBack.ReadInt();
        item.StoneIds = new int[HKNetWorkMessageBack.ReadShort()];
        for (int i = 0; i < item.StoneIds.Length; i++)
        {
            item.StoneIds[i] = HKNetWorkMessageBack.ReadInt();
        }
        return item;
    }
}
