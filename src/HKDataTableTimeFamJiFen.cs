/*
 * Loads the time_fam_jifen JSON array from Resources on the first GetAll and caches it; a missing
 * asset caches an empty list that is never reloaded.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 时空裂缝积分表(DataBaseTables/time_fam_jifen.json, 行的数组)
/// </summary>
public class HKDataTableTimeFamJiFen : HKSingletonMonoBehaviour<HKDataTableTimeFamJiFen>
{
    private List<TableTimeFamJiFen> datas;

    public List<TableTimeFamJiFen> GetAll()
    {
        if (datas == null)
        {
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/time_fam_jifen");
            datas = text == null ? new List<TableTimeFamJiFen>() : JsonMapper.ToObject<List<TableTimeFamJiFen>>(text.text);
        }
        // Callers get the cached list itself, so a change made by one caller is seen by all later
        // callers.
        return datas;
    }
}
