using HKNetCore;

/// <summary>
/// 是否有队伍: the hero's team id (empty: none) into HKTeamListNetData.myTeamID.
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
    }
}
