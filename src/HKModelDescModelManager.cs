/*
 * Loads the feature description table into a map keyed by the enum's integer value, trying the
 * config loader and then the Resources asset. It serves rows and their text, and lookups load the
 * table when the map is empty.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 功能说明表(model_desc)管理器
/// </summary>
public class HKModelDescModelManager : HKSingletonMonoBehaviour<HKModelDescModelManager>
{
    /// <summary>
    /// Asset type of the table. The config result is cast with as, so an object of any other type
    /// also falls back to Resources.
    /// </summary>
    public class Table : ScriptableObject
    {
        public List<TableModelDescModel> Datas = new List<TableModelDescModel>();
    }

    private readonly Dictionary<int, TableModelDescModel> datas = new Dictionary<int, TableModelDescModel>();

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("model_desc") as Table;
        if (t == null)
        {
            t = Resources.Load<Table>("DataBaseTables/model_desc");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载功能说明表");
            return;
        }
        foreach (TableModelDescModel m in t.Datas)
        {
            // If the table repeats an id, the last row is kept.
            datas[m.id] = m;
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    /// <summary>
    /// 功能说明文字；没有返回空串
    /// </summary>
    public string GetContent_i18nById(CommonTools.ModelDescEnum _id)
    {
        TableModelDescModel model = GetModelById(_id);
        // A missing row gives an empty string instead of null.
        return model != null ? model.content_i18n : string.Empty;
    }

    /// <summary>
    /// 功能说明的一行；没有返回 null
    /// </summary>
    public TableModelDescModel GetModelById(CommonTools.ModelDescEnum _id)
    {
        if (datas.Count == 0)
        {
            // A failed load leaves the map empty, so each later lookup tries loading again.
            LoadAllData();
        }
        TableModelDescModel model;
        datas.TryGetValue((int)_id, out model);
        return model;
    }
}
