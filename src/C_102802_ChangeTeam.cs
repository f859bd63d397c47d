/// <summary>
/// 队伍变化: one team (layout of C_102801_GetTeamList.ReadTeam); an open HKTeamListWindow changes
/// its row, or adds it when the team is new, and its buttons.
/// </summary>
public class C_102802_ChangeTeam
{
    public static void parseData()
    {
        TeamItem team = C_102801_GetTeamList.ReadTeam();
        HKTeamListWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTeamListWindow>(HKUIDefine.WindowType.TeamListWindow, false);
        if (win == null || !win.gameObject.activeInHierarchy)
        {
            return;
        }
        int index = win.curTeamItemList.FindIndex(t => t.teamID == team.teamID);
        if (index >= 0)
        {
            win.curTeamItemList[index] = team;
            win.ChangeTeamItem(team);
        }
        else
        {
            win.curTeamItemList.Add(team);
            win.AddTeamItem(team);
        }
        // 创建或退出后按钮随之改变，如 C_102809_JoinTeamSuccess
        win.SetButtonState();
        win.ChangeItemBtns();
    }
}
