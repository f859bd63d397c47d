/*
 * Loads title rows into an id map, trying the config loader first and the Resources asset second,
 * and loads on demand when a lookup finds the map empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 称号表(title)管理器
/// </summary>
public class HKTitleDataManager : HKSingletonMonoBehaviour<HKTitleDataManager>
{
    public class Table : ScriptableObject
    {
        public List<TitleModel> Datas = new List<TitleModel>();
    }

    private readonly Dictionary<int, TitleModel> datas = new Dictionary<int, TitleModel>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        // Cleared first, so a failed reload leaves the map empty and skips the callback.
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("title") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/title");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载称号表");
            return;
        }
        foreach (TitleModel m in t.Datas)
        {
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public TitleModel GetTitleModelById(int _id)
    {
        // An empty map means another load attempt, so a missing table is retried on each lookup.
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        TitleModel model;
        datas.TryGetValue(_id, out model);
        return model;
    }
}
