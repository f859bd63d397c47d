using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 申请防守列表: a short count, then per application its id and the applicant (PlayerItemModel),
/// handed to HKRiftNetData.RiftTeamApplyListBack.
/// </summary>
public class C_104009_RiftTeamApplyList_Back
{
    public static void parseData()
    {
        List<RiftTeamApplyItemModel> list = new List<RiftTeamApplyItemModel>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            RiftTeamApplyItemModel model = new RiftTeamApplyItemModel();
            model.id = HKNetWorkMessageBack.ReadInt();
            model.playerItemModel = C_104007_RiftCheckDetail_Back.ReadPlayer();
            list.Add(model);
        }
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().RiftTeamApplyListBack(list);
    }
}
