/*
 * Loads the equip_magic_limit table into a dictionary keyed by row id and serves lookups from it.
 * The table comes from HKResLoad first, with Resources as the fallback. If both fail, the
 * dictionary stays empty, a log line is written and the finish callback is not called. GetDataById
 * loads on first use, so callers need not call LoadAllData beforehand.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装备魔法属性上下限表(equip_magic_limit)，按装备品质等级查
/// </summary>
public class HKEquipMagicLimitManager : HKSingletonMonoBehaviour<HKEquipMagicLimitManager>
{
    /// <summary>
    /// 一个装备等级各魔法属性的随机上下限
    /// </summary>
    public class EquipMagicLimit
    {
        public int id;
        public double hp_min, hp_max;
        public double attack_min, attack_max;
        public double defence_min, defence_max;
        public double crit_min, crit_max;
        public double crit_resistance_min, crit_resistance_max;
        public double crit_magnification_min, crit_magnification_max;
        public double crit_magnification_reduction_min, crit_magnification_reduction_max;
        public double element_fire_min, element_fire_max;
        public double element_ice_min, element_ice_max;
        public double element_light_min, element_light_max;
        public double element_poison_min, element_poison_max;
        public double element_thunder_min, element_thunder_max;
        public double element_wind_min, element_wind_max;
        public double turned_time_min, turned_time_max;
    }

    public class Table : ScriptableObject
    {
        public List<EquipMagicLimit> Datas = new List<EquipMagicLimit>();
    }

    private readonly Dictionary<int, EquipMagicLimit> datas = new Dictionary<int, EquipMagicLimit>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        // Clearing first makes a reload replace the rows rather than merge them; a reload that
        // fails therefore leaves no rows.
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("equip_magic_limit") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/equip_magic_limit");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载装备魔法属性表");
            return;
        }
        foreach (EquipMagicLimit m in t.Datas)
        {
            // Duplicate ids keep the last row instead of throwing, since the indexer overwrites.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public EquipMagicLimit GetDataById(int id)
    {
        // An empty dictionary triggers a load, so after a failed load every lookup tries loading
        // again.
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        EquipMagicLimit data;
        // Unknown ids return null.
        datas.TryGetValue(id, out data);
        return data;
    }
}
