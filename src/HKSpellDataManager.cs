/*
 * Loads the spell table into an id-keyed dictionary and answers lookups from it. The table comes
 * from HKResLoad's config loader, with Resources as the fallback. GetSpellDataById loads lazily
 * whenever the dictionary is empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 技能表(spell)管理器
/// </summary>
public class HKSpellDataManager : HKSingletonMonoBehaviour<HKSpellDataManager>
{
    public class Table : ScriptableObject
    {
        public List<HKSpellDataBase> Datas = new List<HKSpellDataBase>();
    }

    private readonly Dictionary<int, HKSpellDataBase> datas = new Dictionary<int, HKSpellDataBase>();

    public void LoadAllData()
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("spell") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/spell");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载技能表");
            return;
        }
        foreach (HKSpellDataBase m in t.Datas)
        {
            // Assigning through the indexer lets a later row with a duplicate id replace an
            // earlier one.
            datas[m.id] = m;
        }
    }

    public HKSpellDataBase GetSpellDataById(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        HKSpellDataBase data;
        datas.TryGetValue(_id, out data);
        return data;
    }
}
