using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 时空裂隙收益: a short count of RiftProfitTipsItemModel (id, job, MemberName, grade, fightNum,
/// then a short count of profitTime key/value ints), handed to HKRiftNetData.SetRiftDetailsTipsPlays.
/// </summary>
public class C_104008_RiftGetProfit_Back
{
    public static void parseData()
    {
        List<RiftProfitTipsItemModel> list = new List<RiftProfitTipsItemModel>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            RiftProfitTipsItemModel model = new RiftProfitTipsItemModel();
            model.id = HKNetWorkMessageBack.ReadInt();
            model.job = HKNetWorkMessageBack.ReadInt();
            model.MemberName = HKNetWorkMessageBack.ReadString();
            model.grade = HKNetWorkMessageBack.ReadInt();
            model.fightNum = HKNetWorkMessageBack.ReadInt();
            int timeCount = HKNetWorkMessageBack.ReadShort();
            for (int j = 0; j < timeCount; j++)
            {
                int key = HKNetWorkMessageBack.ReadInt();
                model.profitTime[key] = HKNetWorkMessageBack.ReadInt();
            }
            list.Add(model);
        }
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().SetRiftDetailsTipsPlays(list);
    }
}
