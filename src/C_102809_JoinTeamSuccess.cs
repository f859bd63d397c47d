/// <summary>
/// 加入队伍成功: the joined team (layout of C_102801_GetTeamList.ReadTeam, which makes it the
/// hero's own team); an open HKTeamListWindow changes its row and its buttons.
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
            // 有了队伍: 创建/快速加入收起，其它队伍的加入按钮随之改变
            win.SetButtonState();
            win.ChangeItemBtns();
        }
    }
}
