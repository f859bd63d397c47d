using HKNetCore;

/// <summary>
/// 公会BOSS状态: whether the guild boss event is on (bool) and the highest stage reached (int),
/// into HKTeamListNetData.GuildTeamIsStart and guildHistoryMaxLevel.
/// </summary>
public class C_101338_GuildWorldBossState_Back
{
    public static void parseData()
    {
        HKTeamListNetData data = HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance();
        data.GuildTeamIsStart = HKNetWorkMessageBack.ReadBool();
        data.guildHistoryMaxLevel = HKNetWorkMessageBack.ReadInt();
    }
}
