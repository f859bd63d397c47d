using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 时空裂隙列表: a short count, then per rift the fields of RiftListItemModel in their order,
/// handed to HKRiftNetData.SetRiftListData.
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
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().SetRiftListData(list);
    }
}
