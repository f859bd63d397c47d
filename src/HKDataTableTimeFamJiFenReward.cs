/*
 * Loads the time_fam_jifen_reward JSON rows from Resources on the first GetAll or GetById and
 * keeps them for later calls.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 时空裂缝积分奖励表(DataBaseTables/time_fam_jifen_reward.json, 行的数组)
/// </summary>
public class HKDataTableTimeFamJiFenReward : HKSingletonMonoBehaviour<HKDataTableTimeFamJiFenReward>
{
    private List<TableTimeFamJiFenReward> datas;

    public List<TableTimeFamJiFenReward> GetAll()
    {
        if (datas == null)
        {
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/time_fam_jifen_reward");
            datas = text == null ? new List<TableTimeFamJiFenReward>() : JsonMapper.ToObject<List<TableTimeFamJiFenReward>>(text.text);
        }
        return datas;
    }

    public TableTimeFamJiFenReward GetById(int _id)
    {
        // Returns the first row with a matching id, or null; after a missing asset the cached list
        // is empty, so this always returns null.
        return GetAll().Find(x => x.id == _id);
    }
}
