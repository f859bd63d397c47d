using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 队伍列表: a short count of teams (layout of ReadTeam), handed to an open HKTeamListWindow.SetData.
/// </summary>
public class C_102801_GetTeamList
{
    public static void parseData()
    {
        List<TeamItem> list = new List<TeamItem>();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            list.Add(ReadTeam());
        }
        HKTeamListWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTeamListWindow>(HKUIDefine.WindowType.TeamListWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.SetData(list);
        }
    }

    /// <summary>
    /// One TeamItem in its field order (teamHeroNum int, teamID, teamState, orderId ints), then a
    /// short count of members, each TeamHeroItem in its field order (heroId int, isManager bool,
    /// heroName, power, grade, job ints, jobStr, isOnline bool, currHP float, isTanLan bool). A team
    /// holding the hero becomes HKTeamListNetData's own team.
    /// </summary>
    public static TeamItem ReadTeam()
    {
        TeamItem team = new TeamItem();
        team.teamHeroNum = HKNetWorkMessageBack.ReadInt();
        team.teamID = HKNetWorkMessageBack.ReadString();
        team.teamState = HKNetWorkMessageBack.ReadInt();
        team.orderId = HKNetWorkMessageBack.ReadInt();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            TeamHeroItem hero = new TeamHeroItem();
            hero.heroId = HKNetWorkMessageBack.ReadInt();
            hero.isManager = HKNetWorkMessageBack.ReadBool();
            hero.heroName = HKNetWorkMessageBack.ReadString();
            hero.power = HKNetWorkMessageBack.ReadInt();
            hero.grade = HKNetWorkMessageBack.ReadInt();
            hero.job = HKNetWorkMessageBack.ReadInt();
            hero.jobStr = HKNetWorkMessageBack.ReadString();
            hero.isOnline = HKNetWorkMessageBack.ReadBool();
            hero.currHP = HKNetWorkMessageBack.ReadFloat();
            hero.isTanLan = HKNetWorkMessageBack.ReadBool();
            team.teamHeroItemList.Add(hero);
        }
        if (team.teamHeroItemList.Exists(h => h.heroId == HKSpriteManager.heroId))
        {
            HKTeamListNetData data = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance();
            data.myTeamID = team.teamID;
            data.guildTeamHeroList = team.teamHeroItemList;
        }
        return team;
    }
}
