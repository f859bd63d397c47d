/*
 * Loads the instance_config table, preferring HKResLoad's config over the Resources copy, and
 * indexes its rows by id; GetDataById loads it lazily on first use.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡配置表(instance_config)管理器
/// </summary>
public class HKInstanceConfigManager : HKSingletonMonoBehaviour<HKInstanceConfigManager>
{
    public class Table : ScriptableObject
    {
        public List<HKInstanceConfig> Datas = new List<HKInstanceConfig>();
    }

    private readonly Dictionary<int, HKInstanceConfig> datas = new Dictionary<int, HKInstanceConfig>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("instance_config") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/instance_config");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载关卡配置表");
            // On failure the callback is not called and the dictionary stays empty.
            return;
        }
        foreach (HKInstanceConfig m in t.Datas)
        {
            // Rows with a duplicate id overwrite earlier ones, so the last row wins.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public HKInstanceConfig GetDataById(int _id)
    {
        // An empty dictionary triggers a load, so after a failed load every lookup tries again.
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        HKInstanceConfig data;
        datas.TryGetValue(_id, out data);
        return data;
    }
}
