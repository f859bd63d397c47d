/*
 * Reads the time_fam_boss_level_param JSON array from Resources into a list of rows on first use
 * and caches it; GetById returns the first row with that id, or null.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 时空裂缝Boss等级参数表(DataBaseTables/time_fam_boss_level_param.json, 行的数组)
/// </summary>
public class HKDataTableTimeFamBossLevelParam : HKSingletonMonoBehaviour<HKDataTableTimeFamBossLevelParam>
{
    private List<TableTimeFamBossLevelParam> datas;

    private List<TableTimeFamBossLevelParam> GetAll()
    {
        if (datas == null)
        {
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/time_fam_boss_level_param");
            // A missing asset caches an empty list, so loading is never retried and every GetById
            // returns null.
            datas = text == null ? new List<TableTimeFamBossLevelParam>() : JsonMapper.ToObject<List<TableTimeFamBossLevelParam>>(text.text);
        }
        return datas;
    }

    public TableTimeFamBossLevelParam GetById(int _id)
    {
        return GetAll().Find(x => x.id == _id);
    }
}
