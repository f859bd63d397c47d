using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 登录礼包数据: a short count of HKGiftData (day int, a short count of item id/count ints, state
/// int) that replaces HKGiftDataManager.giftDataList; an open HKGiftWindow redraws.
/// </summary>
public class C102502_GiftData_Back
{
    public static void parseData()
    {
        List<HKGiftData> list = HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance().giftDataList;
        list.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKGiftData data = new HKGiftData();
            data.day = HKNetWorkMessageBack.ReadInt();
            int itemCount = HKNetWorkMessageBack.ReadShort();
            for (int j = 0; j < itemCount; j++)
            {
                int id = HKNetWorkMessageBack.ReadInt();
                data.itemList.Add(new KeyValuePair<int, int>(id, HKNetWorkMessageBack.ReadInt()));
            }
            data.state = HKNetWorkMessageBack.ReadInt();
            list.Add(data);
        }
        HKGiftWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGiftWindow>(HKUIDefine.WindowType.GiftWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.SetData();
        }
    }
}
