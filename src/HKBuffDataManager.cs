/*
 * Loads the buff table into a dictionary keyed by id and level, taking it from the config loader
 * or else from Resources. Lookups are answered from that dictionary, and the first lookup loads
 * the table while the dictionary is empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// buff表(buff)管理器，按 id + 等级 查询
/// </summary>
public class HKBuffDataManager : HKSingletonMonoBehaviour<HKBuffDataManager>
{
    public class Table : ScriptableObject
    {
        public List<HKBuffData> Datas = new List<HKBuffData>();
    }

    private readonly Dictionary<long, HKBuffData> datas = new Dictionary<long, HKBuffData>();

    private static long Key(int _id, int _level)
    {
        // Example: id 12 at level 3 gives 12003. Levels must stay below 1000 for keys to stay
        // distinct.
        return (long)_id * 1000 + _level;
    }

    public void LoadAllData()
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("buff") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/buff");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载buff表");
            return;
        }
        foreach (HKBuffData m in t.Datas)
        {
            datas[Key(m.id, m.level)] = m;
        }
    }

    public HKBuffData GetBuffDataById(int _id, int _level = 1)
    {
        // An empty table, or a load that failed, causes a reload on every lookup.
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        HKBuffData data;
        // A missing id or level returns null.
        datas.TryGetValue(Key(_id, _level), out data);
        return data;
    }
}
