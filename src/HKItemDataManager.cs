/*
 * Loads the item table, from HKResLoad or the Resources copy, into an id-keyed dictionary. It
 * answers lookups by a single id, by a separated id string and by the mercenary a soul item
 * belongs to. Each lookup path loads the table first if the dictionary is empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 物品表(item)管理器
/// </summary>
public class HKItemDataManager : HKSingletonMonoBehaviour<HKItemDataManager>
{
    /// <summary>
    /// 物品表资源
    /// </summary>
    public class Table : ScriptableObject
    {
        public List<HKItemDataBase> Datas = new List<HKItemDataBase>();
    }

    private readonly Dictionary<int, HKItemDataBase> datas = new Dictionary<int, HKItemDataBase>();

    /// <summary>
    /// 加载数据；表未加载时第一次查询会先调用
    /// </summary>
    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("item") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/item");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载物品表");
            // No callback on failure; the empty dictionary makes the next lookup retry.
            return;
        }
        foreach (HKItemDataBase m in t.Datas)
        {
            // A later row with the same id wins.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public HKItemDataBase GetItemDataById(int id)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        HKItemDataBase data;
        datas.TryGetValue(id, out data);
        return data;
    }

    /// <summary>
    /// ids 以 ',' 或 '|' 分隔；查不到的id跳过
    /// </summary>
    public List<HKItemDataBase> GetItemDataByIds(string ids)
    {
        List<HKItemDataBase> list = new List<HKItemDataBase>();
        if (string.IsNullOrEmpty(ids))
        {
            return list;
        }
        // Both separators may be mixed: "101,102|x|999" yields the items for 101 and 102 when 999
        // is not in the table.
        foreach (string s in ids.Split(',', '|'))
        {
            int id;
            HKItemDataBase data;
            // Goes through GetItemDataById, so the table is loaded lazily here too; an id repeated
            // in the string gives a repeated entry.
            if (int.TryParse(s, out id) && (data = GetItemDataById(id)) != null)
            {
                list.Add(data);
            }
        }
        return list;
    }

    /// <summary>
    /// 佣兵对应的佣兵魂物品(kind 23，num 为佣兵id)
    /// </summary>
    public HKItemDataBase GetMercenHunByMercenId(int mercenId)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        // Linear scan over all items; returns the first match found, or null.
        foreach (HKItemDataBase data in datas.Values)
        {
            if (data.kind == (int)HKItemDataBase.HK_ITEM_KIND.KIND_MERCEN_HUN && data.num == mercenId)
            {
                return data;
            }
        }
        return null;
    }
}
