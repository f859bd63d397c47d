using HKNetCore;

/// <summary>
/// 离线奖励: the number of offline rewards, stored in HKGuildNetData.offlineRewardNum.
/// </summary>
public class C_102217_GuildOfflineRewards
{
    public static void parseData()
    {
        HKGuildNetData.GetInstance().offlineRewardNum = HKNetWorkMessageBack.ReadInt();
    }
}
