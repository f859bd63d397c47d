/// <summary>
/// 加入队伍成功: the joined team (layout of C_102801_GetTeamList.ReadTeam, which makes it the
/// hero's own team); an open HKTeamListWindow changes its row.
/// </summary>
public class C_102809_JoinTeamSuccess
{
    public static void parseData()
    {
        TeamItem team = C_102801_GetTeamList.ReadTeam();
        HKTeamListWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTeamListWindow>(HKUIDefine.WindowType.TeamListWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.ChangeTeamItem(team);
        }
    }
}
