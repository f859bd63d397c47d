/*
 * Keeps the space-crack buff table in memory, keyed by buff_id, for lookup by id or as a sorted
 * list. LoadAllData clears the dictionary, then fills it from the config loader or, failing that,
 * from Resources. GetSpaceCracksBuffModelAll loads on first use when the dictionary is empty, but
 * GetSpaceCracksBuffModelById does not and returns null until something has loaded.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;
using UnityEngine.UI;

public class HKSpaceCracksBuffModelManager : HKSingletonMonoBehaviour<HKSpaceCracksBuffModelManager> {
    #region -- 数据

    /// <summary>
    /// 时空裂隙Buff数据
    /// </summary>
    readonly Dictionary<int, Table_SpaceCracksBuffModel> spaceCracksBuffModes = new Dictionary<int, Table_SpaceCracksBuffModel>();

    #endregion

    #region -- 方法

    /// <summary>
    /// 加载时空裂隙Buff数据表
    /// </summary>
    /// <param name="_loadFinishEvent">加载完毕后，回调事件</param>
    public void LoadAllData(Action _loadFinishEvent = null) {
        if (string.IsNullOrEmpty("DataBaseTables/space_cracks_buff"))
            return;

        //清理数据
        spaceCracksBuffModes.Clear();

        //加载数据表
        HKTableSpaceCracksBuffModel tableModel = (HKTableSpaceCracksBuffModel)HKResLoad.GetInstance().LoadConfig("space_cracks_buff");
        if (tableModel == null)
            tableModel = Resources.Load<HKTableSpaceCracksBuffModel>("DataBaseTables/space_cracks_buff");
        if (tableModel == null) {
            HKDebug.Log("无法加载技能对象", "g", "HKDEBUG");
            return;
        }

        foreach (Table_SpaceCracksBuffModel model in tableModel.Datas) {
            // Dictionary.Add throws on a repeated buff_id, which stops the load before the
            // callback.
            spaceCracksBuffModes.Add(model.buff_id, model);
        }
        if (_loadFinishEvent != null)
            _loadFinishEvent();
    }

    /// <summary>
    /// 根据Id取得对应数据
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public Table_SpaceCracksBuffModel GetSpaceCracksBuffModelById(int _id) {
        Table_SpaceCracksBuffModel model;
        if (spaceCracksBuffModes.TryGetValue(_id, out model))
            return model;
        return null;
    }

    public List<Table_SpaceCracksBuffModel> GetSpaceCracksBuffModelAll() {
        if (spaceCracksBuffModes.Count == 0) LoadAllData(); // 无人预先加载时, 首次读取时加载
        // OrderBy is stable, so the list is ordered by buff_group with ties kept in currency_type
        // order: two rows in group 1 with currency 2 and 1 come out currency 1 first.
        return spaceCracksBuffModes.Values.OrderBy(l=> l.currency_type).OrderBy(l=>l.buff_group).ToList();
    }
    #endregion
}
