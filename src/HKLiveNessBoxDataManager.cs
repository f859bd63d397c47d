/*
 * Loads the liveness_box table through HKResLoad, or from Resources when that returns nothing, and
 * keys its rows by id; GetLiveNessBoxModel loads it on first use.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 活跃度宝箱表(liveness_box)管理器
/// </summary>
public class HKLiveNessBoxDataManager : HKSingletonMonoBehaviour<HKLiveNessBoxDataManager>
{
    public class Table : ScriptableObject
    {
        public List<LiveNessBoxModel> Datas = new List<LiveNessBoxModel>();
    }

    private readonly Dictionary<int, LiveNessBoxModel> datas = new Dictionary<int, LiveNessBoxModel>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("liveness_box") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/liveness_box");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载活跃度宝箱表");
            // On failure the callback is skipped and the dictionary stays empty, so a later lookup
            // tries the load again.
            return;
        }
        foreach (LiveNessBoxModel m in t.Datas)
        {
            // With duplicate ids the later row replaces the earlier one.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public LiveNessBoxModel GetLiveNessBoxModel(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        LiveNessBoxModel data;
        datas.TryGetValue(_id, out data);
        // Returns null for ids not in the table.
        return data;
    }
}
