using HKNetCore;

/// <summary>
/// 是否有队伍: the hero's team id (empty: none) into HKTeamListNetData.myTeamID; an open
/// HKTeamListWindow changes its buttons.
/// </summary>
public class C_102804_IsHaveTeam
{
    public static void parseData()
    {
        HKTeamListNetData data = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance();
        data.myTeamID = HKNetWorkMessageBack.ReadString();
        if (data.myTeamID.Length == 0)
        {
            data.guildTeamHeroList.Clear();
        }
        HKTeamListWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTeamListWindow>(HKUIDefine.WindowType.TeamListWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.SetButtonState();
            win.ChangeItemBtns();
        }
    }
}
