using UnityEngine;
using HKNetCore;

/// <summary>
/// 收到组队邀请: HKTeamInviteVo's fields in order (team_Id, team_Type int, sender_id int,
/// leader_name, leader_lv, leader_gs ints, subTitle, then the seconds it stays valid as a float,
/// kept as the Time.time it lapses). It joins HKChatDataManager.teamInviteData and
/// HKEventSystem.RefreshSimpleSocialTipState (event 1314) lights the social tips.
/// </summary>
public class C_102808_GetTeamSendInvite
{
    public static void parseData()
    {
        HKTeamInviteVo vo = new HKTeamInviteVo();
        vo.team_Id = HKNetWorkMessageBack.ReadString();
        vo.team_Type = HKNetWorkMessageBack.ReadInt();
        vo.sender_id = HKNetWorkMessageBack.ReadInt();
        vo.leader_name = HKNetWorkMessageBack.ReadString();
        vo.leader_lv = HKNetWorkMessageBack.ReadInt();
        vo.leader_gs = HKNetWorkMessageBack.ReadInt();
        vo.subTitle = HKNetWorkMessageBack.ReadString();
        vo.validity = Time.time + HKNetWorkMessageBack.ReadFloat();
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().teamInviteData.TeamIntaiveList.Add(vo);
        HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().teamInviteData.unReadNum++;
        HKEventSystem.getInstance().broadcastEvent(1314, null);
    }
}
