/*
 * Loads the item_rune_random table, trying HKResLoad first and the Resources copy second, and
 * indexes its rows by id; GetItemRuneRandomDataById triggers the load when nothing is cached.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装备符文表(item_rune_random)管理器
/// </summary>
public class HKItemRunneRandomDataManager : HKSingletonMonoBehaviour<HKItemRunneRandomDataManager>
{
    public class Table : ScriptableObject
    {
        public List<ItemRuneRandom> Datas = new List<ItemRuneRandom>();
    }

    private readonly Dictionary<int, ItemRuneRandom> datas = new Dictionary<int, ItemRuneRandom>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        // A reload starts from an empty dictionary.
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("item_rune_random") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/item_rune_random");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载符文表");
            // Leaves the dictionary empty and skips the callback, so the next lookup retries.
            return;
        }
        foreach (ItemRuneRandom m in t.Datas)
        {
            // A repeated id keeps the last row.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public ItemRuneRandom GetItemRuneRandomDataById(int _id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        ItemRuneRandom data;
        datas.TryGetValue(_id, out data);
        // Unknown ids give null.
        return data;
    }
}
