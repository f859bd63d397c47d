/*
 * Loads one level table per occupation on first request, from the config loader or else from
 * Resources. Each table is cached as a level-keyed dictionary under its occupation.
 * GetOccupationLevelByLevel returns null for a level the table lacks.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 职业等级表管理器：每个职业一张表(occupation_level_职业)
/// </summary>
public class HKOccupationLevellManager : HKSingletonMonoBehaviour<HKOccupationLevellManager>
{
    public class Table : ScriptableObject
    {
        public List<Table_OccupationLevel> Datas = new List<Table_OccupationLevel>();
    }

    /// <summary>职业 -> 等级 -> 数据</summary>
    private readonly Dictionary<int, Dictionary<int, Table_OccupationLevel>> datas = new Dictionary<int, Dictionary<int, Table_OccupationLevel>>();

    private Dictionary<int, Table_OccupationLevel> Load(int _occupation)
    {
        Dictionary<int, Table_OccupationLevel> levels;
        if (datas.TryGetValue(_occupation, out levels))
        {
            return levels;
        }
        levels = new Dictionary<int, Table_OccupationLevel>();
        string name = "occupation_level_" + _occupation;
        Table t = HKResLoad.GetInstance().LoadConfig(name) as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/" + name);
        }
        if (t == null)
        {
            HKDebug.Log("无法加载职业等级表:" + name);
            // A table that fails to load returns an empty dictionary without caching it, so the
            // next request tries loading again.
            return levels;
        }
        foreach (Table_OccupationLevel m in t.Datas)
        {
            // A repeated level overwrites the earlier row.
            levels[m.level] = m;
        }
        datas[_occupation] = levels;
        return levels;
    }

    public Table_OccupationLevel GetOccupationLevelByLevel(int _occupation, int _level)
    {
        Table_OccupationLevel data;
        Load(_occupation).TryGetValue(_level, out data);
        return data;
    }
}
