/*
 * Loads the xianshitehui_type table into a dictionary keyed by row id, using HKResLoad.LoadConfig
 * with a Resources fallback. It offers the full list or a lookup by id.
 */
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKXianshitehuiTypeManager : HKSingletonMonoBehaviour<HKXianshitehuiTypeManager>
{
    private readonly Dictionary<int, TableXianshitehuiTypeModel> datas = new Dictionary<int, TableXianshitehuiTypeModel>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        if (string.IsNullOrEmpty("DataBaseTables/xianshitehui_type"))
        {
            return;
        }

        // Cleared first so a reload replaces old rows. A failed load leaves the table empty and
        // skips the callback.
        datas.Clear();

        HKTableXianshitehuiTypeModel t = (HKTableXianshitehuiTypeModel)(object)HKResLoad.GetInstance().LoadConfig("xianshitehui_type");

        if (t == null)
        {
            t = Resources.Load<HKTableXianshitehuiTypeModel>("DataBaseTables/xianshitehui_type");
        }

        if (t == null)
        {
            HKDebug.Log("无法加载技能对象");
            return;
        }

        foreach (TableXianshitehuiTypeModel m in t.Datas)
        {
            datas.Add(m.id, m);
        }

        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    public List<TableXianshitehuiTypeModel> GetXianshitehuiTypeAll()
    {
        // Returns null, not an empty list, when nothing has been loaded.
        if (this.datas.Count > 0)
        {
            return this.datas.Values.ToList();
        }

        return null;
    }

    public TableXianshitehuiTypeModel GetXianshitehuiTypeTableById(int id)
    {
        // An unknown id returns null.
        if (datas.ContainsKey(id))
        {
            return datas[id];
        }

        return null;
    }
}
