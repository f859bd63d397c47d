/*
 * Asks the server for the list of players who can be invited to a team.
 */
using HKNetCore;

/// <summary>
/// 可邀请组队的玩家列表
/// </summary>
public class HKHeroListManager : HKSingletonMonoBehaviour<HKHeroListManager>
{
    //请求可邀请列表，应答为 C_102807_TeamInviteList_Back
    public void SendTeamInviteList()
    {
        HKNetManager.GetInstance().Send(HKMessageBean.Instance(102807));
    }
}
