/*
 * Holds the guild boss rank reward table in a dictionary keyed by rank. LoadAllData fills it from
 * the config loader and falls back to Resources. A lookup by an unknown rank returns null, and the
 * finish callback runs only after a successful load.
 */
using System;
using System.Collections.Generic;
using System.Linq;

/// <summary>
/// 工会BOSS排名奖励
/// </summary>
public class HKGuildBossRankRewardManager : HKSingletonMonoBehaviour<HKGuildBossRankRewardManager>
{
    /// <summary>
    /// 工会boss排名奖励 字典
    /// </summary>
    private readonly Dictionary<int, Table_GuildBossRankRewardModel> GuildBossRankRewardModes = new Dictionary<int, Table_GuildBossRankRewardModel>();

    /// <summary>
    /// 加载数据
    /// </summary>
    public void LoadAllData(Action _loadFinishEvent = null)
    {
        if (string.IsNullOrEmpty(HKTableGuildBossRankRewardModel.TABLE_PATH))
        {
            return;
        }

        // Clearing first lets LoadAllData be called again; if both loads then fail, the dictionary
        // stays empty.
        GuildBossRankRewardModes.Clear();

        HKTableGuildBossRankRewardModel dataBase = (HKTableGuildBossRankRewardModel)HKResLoad.GetInstance().LoadConfig("guild_boss_rank_reward");

        if (dataBase == null)
        {
            dataBase = UnityEngine.Resources.Load<HKTableGuildBossRankRewardModel>(HKTableGuildBossRankRewardModel.TABLE_PATH);
        }

        if (dataBase == null)
        {
            HKDebug.Log("无法加载技能对象");
            return;
        }

        foreach (var item in dataBase.Datas)
        {
            // Add throws on a repeated rank, which stops the load partway through and skips the
            // callback.
            GuildBossRankRewardModes.Add(item.rank, item);
        }

        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public Table_GuildBossRankRewardModel GetGuildBossRankRewardModelById(int _id)
    {
        Table_GuildBossRankRewardModel value;

        if (GuildBossRankRewardModes.TryGetValue(_id, out value))
        {
            return value;
        }

        return null;
    }

    public List<Table_GuildBossRankRewardModel> GetGuildBossRankRewardModelAll()
    {
        // Builds a new list in dictionary order on every call.
        return GuildBossRankRewardModes.Values.ToList();
    }

    public Table_GuildBossRankRewardModel GetGuildBossRankRewardModelByFirst()
    {
        // Sorts by rank and returns the row with the lowest rank; First throws when the table is
        // empty.
        return GuildBossRankRewardModes.OrderBy(l => l.Key).First().Value;
    }
}
