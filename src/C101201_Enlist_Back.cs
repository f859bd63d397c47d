using System.Collections.Generic;

/// <summary>
/// 招募返回: a byte count, then per result its type byte (HKMercenAndItemModel.recruityType: 0
/// mercenary, 1 item), then the mercenary's id (sent before in 101207) or the item id and count.
/// A soul combine (the mercenary window is open) shows through ShowMercenhunHeCheng; a recruit's
/// one result through SetRecruitSingleData, more through SetTenData, and the recruit window closes. HKEventSystem.EnlistMercenDataBack (event 1309) refreshes the list.
/// </summary>
public class C101201_Enlist_Back
{
    public static void parseData()
    {
        int count = HKNetCore.HKNetWorkMessageBack.ReadByte();
        List<HKMercenAndItemModel> list = new List<HKMercenAndItemModel>();
        for (int i = 0; i < count; i++)
        {
            HKMercenAndItemModel model = new HKMercenAndItemModel();
            model.type = (HKMercenAndItemModel.recruityType)HKNetCore.HKNetWorkMessageBack.ReadByte();
            if (model.type == HKMercenAndItemModel.recruityType.mercen)
            {
                model.mercenBaseData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(HKNetCore.HKNetWorkMessageBack.ReadInt());
            }
            else
            {
                model.itemId = HKNetCore.HKNetWorkMessageBack.ReadInt();
                model.itemNum = HKNetCore.HKNetWorkMessageBack.ReadInt();
            }
            list.Add(model);
        }
        // 佣兵界面开着时是佣兵之魂合成的返回
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MercenWindow))
        {
            HKSingletonMonoBehaviour<HKMercenGetManager>.GetInstance().ShowMercenhunHeCheng(list[0]);
            HKEventSystem.getInstance().broadcastEvent(1141, 1);   // 魂列表按新数量重列
            HKEventSystem.getInstance().broadcastEvent(1309, null);
            return;
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenRecruitWindow, true);
        HKMercenGetWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenGetWindow, false).GetComponent<HKMercenGetWindow>();
        if (list.Count == 1)
        {
            win.SetRecruitSingleData(list[0]);
        }
        else
        {
            win.SetTenData(list);
        }
        HKEventSystem.getInstance().broadcastEvent(1309, null);
    }
}
