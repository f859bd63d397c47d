/*
 * ScriptableObject table of guild boss rank rewards. TABLE_PATH names its resource location, and
 * GetDatas hands the serialized list to the generic base class.
 */
using System.Collections.Generic;

/// <summary>
/// 公会Boss排名奖励表资源(DataBaseTables/guild_boss_rank_reward)
/// </summary>
public class HKTableGuildBossRankRewardModel : HKScriptableObject<Table_GuildBossRankRewardModel>
{
    public const string TABLE_PATH = "DataBaseTables/guild_boss_rank_reward";

    public List<Table_GuildBossRankRewardModel> Datas = new List<Table_GuildBossRankRewardModel>();

    protected override List<Table_GuildBossRankRewardModel> GetDatas()
    {
        return Datas;
    }
}
