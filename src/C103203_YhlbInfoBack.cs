using HKNetCore;

/// <summary>
/// 首充礼包: YhlbData's fields in order (YhlbState int, the Commodity in C103202_RechargeItemBack's
/// layout, a short count of items as item id and count ints, ShowEquipments) into
/// HKRechargeManager.mYhlbData; an open Yhlb window refreshes.
/// </summary>
public class C103203_YhlbInfoBack
{
    public static void parseData()
    {
        HKRechargeDefine.YhlbData data = HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().mYhlbData;
        data.YhlbState = HKNetWorkMessageBack.ReadInt();
        data.Commodity = C103202_RechargeItemBack.ReadItem();
        data.YhlbItems.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKItemDataL item = new HKItemDataL();
            item.itemModelId = HKNetWorkMessageBack.ReadInt();
            item.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(item.itemModelId);
            item.num = HKNetWorkMessageBack.ReadInt();
            data.YhlbItems.Add(item);
        }
        data.ShowEquipments = HKNetWorkMessageBack.ReadString();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.YhlbWindow);
    }
}
