/*
 * Loads the instance_stars_box table from HKResLoad, falling back to the Resources copy, and
 * serves its rows by id; GetStarsBoxById loads it on first use.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 章节星级宝箱表(instance_stars_box)管理器
/// </summary>
public class HKInstanceStarBoxDataManager : HKSingletonMonoBehaviour<HKInstanceStarBoxDataManager>
{
    public class Table : ScriptableObject
    {
        public List<InstanceStarsBox> Datas = new List<InstanceStarsBox>();
    }

    private readonly Dictionary<int, InstanceStarsBox> datas = new Dictionary<int, InstanceStarsBox>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        // Cleared first, so a reload replaces earlier rows instead of merging with them.
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("instance_stars_box") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/instance_stars_box");
        }
        if (t == null)
        {
            // Failure logs, skips the callback and leaves the dictionary empty, so each later
            // lookup retries the load.
            HKDebug.Log("无法加载章节星级宝箱表");
            return;
        }
        foreach (InstanceStarsBox m in t.Datas)
        {
            // A duplicate id keeps the later row.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public InstanceStarsBox GetStarsBoxById(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        InstanceStarsBox data;
        datas.TryGetValue(_id, out data);
        return data;
    }
}
