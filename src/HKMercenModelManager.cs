/*
 * Loads the mercen_model rows, from the HKResLoad config first with a Resources fallback, keeping
 * every row in datas. For each kind id it also keeps the lowest-star row in mercenOfAllKind. Both
 * the dictionary property and GetMercenSpellModel load lazily when datas is empty, and the lookup
 * returns a clone so callers can edit it without touching the table.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 佣兵模板表管理器
/// </summary>
public class HKMercenModelManager : HKSingletonMonoBehaviour<HKMercenModelManager>
{
    private readonly List<HKMercenModel> datas = new List<HKMercenModel>();

    /// <summary>
    /// 每个种类一条(最低星级), key为种类id
    /// </summary>
    public Dictionary<int, HKMercenModel> m_mercenOfAllKind
    {
        get
        {
            if (datas.Count == 0)
            {
                LoadAllData();
            }
            return mercenOfAllKind;
        }
    }
    private readonly Dictionary<int, HKMercenModel> mercenOfAllKind = new Dictionary<int, HKMercenModel>();

    public void LoadAllData(Action _loadFinishEvent = null)
    {
        datas.Clear();
        mercenOfAllKind.Clear();
        HKTableMercenModel table = (HKTableMercenModel)HKResLoad.GetInstance().LoadConfig("mercen_model");
        if (table == null)
        {
            table = UnityEngine.Resources.Load<HKTableMercenModel>(HKTableMercenModel.TABLE_PATH);
        }
        if (table == null)
        {
            HKDebug.Log("无法加载佣兵模板表");
            return;
        }
        foreach (HKMercenModel model in table.Datas)
        {
            datas.Add(model);
            HKMercenModel old;
            // For rows (id 3, star 2) then (id 3, star 1), the first is stored and the second
            // replaces it because 2 > 1; on equal stars the earlier row stays.
            if (!mercenOfAllKind.TryGetValue(model.id, out old) || old.star > model.star)
            {
                mercenOfAllKind[model.id] = model;
            }
        }
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    /// <summary>
    /// 种类和星级对应的模板拷贝, 没有返回null
    /// </summary>
    public HKMercenModel GetMercenSpellModel(int _configId, int _star)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        HKMercenModel model = datas.Find(m => m.id == _configId && m.star == _star);
        // When no row matches, null is returned instead of a clone.
        return model == null ? null : model.Clone();
    }
}
