/*
 * Loads the time_fam_rank_reward JSON array from Resources on the first GetAll and caches it; a
 * missing asset leaves an empty cached list and is not retried.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 时空裂缝排名奖励表(DataBaseTables/time_fam_rank_reward.json, 行的数组)
/// </summary>
public class HKDataTableTimeFamRankReward : HKSingletonMonoBehaviour<HKDataTableTimeFamRankReward>
{
    private List<TableTimeFamRankReward> datas;

    public List<TableTimeFamRankReward> GetAll()
    {
        if (datas == null)
        {
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/time_fam_rank_reward");
            datas = text == null ? new List<TableTimeFamRankReward>() : JsonMapper.ToObject<List<TableTimeFamRankReward>>(text.text);
        }
        // Returns the cached list itself, not a copy.
        return datas;
    }
}
