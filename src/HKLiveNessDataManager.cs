/*
 * Loads the liveness table, first through HKResLoad and then from the Resources copy, into an
 * id-keyed dictionary that GetLiveNessModelById fills lazily.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 活跃度表(liveness)管理器
/// </summary>
public class HKLiveNessDataManager : HKSingletonMonoBehaviour<HKLiveNessDataManager>
{
    public class Table : ScriptableObject
    {
        public List<LiveNessModel> Datas = new List<LiveNessModel>();
    }

    private readonly Dictionary<int, LiveNessModel> datas = new Dictionary<int, LiveNessModel>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("liveness") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/liveness");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载活跃度表");
            // No callback and an empty dictionary after failure, so each lookup retries loading.
            return;
        }
        foreach (LiveNessModel m in t.Datas)
        {
            // A later row with the same id overwrites the earlier one.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            // Runs only after a successful load.
            _loadFinishEvent();
        }
    }

    public LiveNessModel GetLiveNessModelById(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        LiveNessModel data;
        datas.TryGetValue(_id, out data);
        // Null when the id is absent.
        return data;
    }
}
