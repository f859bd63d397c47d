/*
 * Loads the power conversion table into a dictionary keyed by row id, trying the downloaded bundle
 * through LoadConfig before the built-in Resources copy; GeTablePowerConfigModel loads on demand
 * while the dictionary is empty and returns null for an unknown id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 战力换算表(power_config)管理器：每种属性 1 点折合多少战力
/// </summary>
public class HKPowerConfigModelDataManager : HKSingletonMonoBehaviour<HKPowerConfigModelDataManager>
{
    /// <summary>
    /// 战力换算表的一行
    /// </summary>
    public class TablePowerConfigModel
    {
        public int id;
        public float exchange_value;
    }

    public class Table : ScriptableObject
    {
        public List<TablePowerConfigModel> Datas = new List<TablePowerConfigModel>();
    }

    private readonly Dictionary<int, TablePowerConfigModel> datas = new Dictionary<int, TablePowerConfigModel>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("power_config") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/power_config");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载战力换算表");
            // The callback is skipped and the dictionary stays empty, so every later lookup tries
            // to load again.
            return;
        }
        foreach (TablePowerConfigModel m in t.Datas)
        {
            // A repeated id overwrites the earlier row.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public TablePowerConfigModel GeTablePowerConfigModel(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        TablePowerConfigModel data;
        datas.TryGetValue(_id, out data);
        return data;
    }
}
