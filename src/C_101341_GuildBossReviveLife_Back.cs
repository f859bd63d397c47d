using HKNetCore;

/// <summary>
/// 公会BOSS复活次数: a teammate's id and revives left, into HKTeamListNetData.teamRebornNums.
/// </summary>
public class C_101341_GuildBossReviveLife_Back
{
    public static void parseData()
    {
        int heroId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().teamRebornNums[heroId] = HKNetWorkMessageBack.ReadInt();
    }
}
