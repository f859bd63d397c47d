using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 时空裂隙列表: a short count, then per rift the fields of RiftListItemModel in their order,
/// then the hero's defence time (minutes) and a short count of claimed time-reward ids, all
/// handed to HKRiftNetData (SetRiftListData shows them).
/// </summary>
public class C_104001_RiftGetList_Back
{
    public static void parseData()
    {
        List<RiftListItemModel> list = new List<RiftListItemModel>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            RiftListItemModel model = new RiftListItemModel();
            model.id = HKNetWorkMessageBack.ReadInt();
            model.difficulty = HKNetWorkMessageBack.ReadInt();
            model.defenseNum = HKNetWorkMessageBack.ReadInt();
            model.dekaronNum = HKNetWorkMessageBack.ReadInt();
            model.number = HKNetWorkMessageBack.ReadInt();
            model.status = HKNetWorkMessageBack.ReadInt();
            model.lastTime = HKNetWorkMessageBack.ReadInt();
            list.Add(model);
        }
        // 列表前清空的已领取奖励和防守时间随列表一起下发 (HKRiftListWindow.RequestList / SetData)
        HKRiftNetData data = HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance();
        data.currDefenseTime = HKNetWorkMessageBack.ReadInt();
        int receivedCount = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < receivedCount; i++)
        {
            data.receiveds.Add(HKNetWorkMessageBack.ReadInt());
        }
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().SetRiftListData(list);
    }
}
