using HKNetCore;

/// <summary>
/// 队伍解散: the team's id; if it was the hero's own team HKTeamListNetData forgets it, and an
/// open HKTeamListWindow removes its row and
/// changes its buttons.
/// </summary>
public class C_102803_RemoveTeam
{
    public static void parseData()
    {
        string teamId = HKNetWorkMessageBack.ReadString();
        HKTeamListNetData data = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance();
        if (data.myTeamID == teamId)
        {
            data.myTeamID = string.Empty;
            data.guildTeamHeroList.Clear();
        }
        HKTeamListWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTeamListWindow>(HKUIDefine.WindowType.TeamListWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.curTeamItemList.RemoveAll(t => t.teamID == teamId);
            win.RemoveTeam(teamId);
            win.SetButtonState();
            win.ChangeItemBtns();
        }
    }
}
