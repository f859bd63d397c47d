/*
 * Loads the monster table into an id-keyed dictionary on first lookup and serves HKMonsterData by
 * id. The config loader is tried first and Resources second. If both fail the dictionary stays
 * empty, so the next lookup tries the load again.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 怪物表(monster)管理器
/// </summary>
public class HKSpriteBaseModelManager : HKSingletonMonoBehaviour<HKSpriteBaseModelManager>
{
    public class Table : ScriptableObject
    {
        public List<HKMonsterData> Datas = new List<HKMonsterData>();
    }

    private readonly Dictionary<int, HKMonsterData> datas = new Dictionary<int, HKMonsterData>();

    public void LoadAllData()
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("monster") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/monster");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载怪物表");
            return;
        }
        foreach (HKMonsterData m in t.Datas)
        {
            datas[m.id] = m;
        }
    }

    public HKMonsterData GetMonsterDataById(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        HKMonsterData data;
        // An unknown id returns null, and HKSpriteManager.AddMonsterEnterMap handles that by
        // falling back to defaults.
        datas.TryGetValue(_id, out data);
        return data;
    }
}
