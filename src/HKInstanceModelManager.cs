/*
 * Loads the instance_model table, from HKResLoad or else the Resources copy, into an id-keyed
 * dictionary; both the lookup by id and the last-instance search per chapter load it first when
 * the dictionary is empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 关卡表(instance_model)管理器
/// </summary>
public class HKInstanceModelManager : HKSingletonMonoBehaviour<HKInstanceModelManager>
{
    public class Table : ScriptableObject
    {
        public List<HKInstanceModel> Datas = new List<HKInstanceModel>();
    }

    private readonly Dictionary<int, HKInstanceModel> datas = new Dictionary<int, HKInstanceModel>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("instance_model") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/instance_model");
        }
        if (t == null)
        {
            // Returns without calling the callback; the dictionary stays empty, so the next lookup
            // tries again.
            HKDebug.Log("无法加载关卡表");
            return;
        }
        foreach (HKInstanceModel m in t.Datas)
        {
            // A duplicate id keeps the later row.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public HKInstanceModel GetInstanceModelById(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        HKInstanceModel data;
        datas.TryGetValue(_id, out data);
        return data;
    }

    /// <summary>
    /// 章节里 id 最大的关卡；章节没有关卡返回 0
    /// </summary>
    public int LastInstanceIdOfChapter(int _chapterId)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        int last = 0;
        // Scans every row whatever its order: with ids 1011, 1012 and 1015 in chapter 10 it
        // returns 1015.
        foreach (HKInstanceModel m in datas.Values)
        {
            if (m.chapter_id == _chapterId && m.id > last)
            {
                last = m.id;
            }
        }
        return last;
    }
}
