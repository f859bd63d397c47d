/*
 * Loads the mercenary spell table into a map keyed by id, trying the config loader first and then
 * Resources. Lookups load the table on first use.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 佣兵技能表管理器
/// </summary>
public class HKMercenSpellManager : HKSingletonMonoBehaviour<HKMercenSpellManager>
{
    private readonly Dictionary<int, HKMercenSpellModel> datas = new Dictionary<int, HKMercenSpellModel>();

    public void LoadAllData(Action _loadFinishEvent = null)
    {
        datas.Clear();
        HKTableMercenSpell table = (HKTableMercenSpell)HKResLoad.GetInstance().LoadConfig("mercen_spell");
        if (table == null)
        {
            table = UnityEngine.Resources.Load<HKTableMercenSpell>(HKTableMercenSpell.TABLE_PATH);
        }
        if (table == null)
        {
            HKDebug.Log("无法加载佣兵技能表");
            return;
        }
        foreach (HKMercenSpellModel item in table.Datas)
        {
            // If the table repeats an id, the last row is kept.
            datas[item.id] = item;
        }
        // The callback runs only after a successful load.
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public HKMercenSpellModel GetMercenSpellModel(int _id)
    {
        if (datas.Count == 0)
        {
            // A failed load leaves the map empty, so the next lookup tries again. Unknown ids
            // return null.
            LoadAllData();
        }
        HKMercenSpellModel model;
        datas.TryGetValue(_id, out model);
        return model;
    }
}
