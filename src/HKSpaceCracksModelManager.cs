/*
 * Keeps the space-crack difficulty table in memory, keyed by the difficulty field.
 * GetSpaceCracksModelById loads the table on first use when it is empty and returns null for
 * unknown difficulties; GetAttackTime builds on it. GetSpaceCracksModelAll does not load and
 * returns an empty list until loading has happened.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class HKSpaceCracksModelManager : HKSingletonMonoBehaviour<HKSpaceCracksModelManager> {
    #region -- 数据

    /// <summary>
    /// 时空裂隙难度数据
    /// </summary>
    readonly Dictionary<int, Table_SpaceCracksModel> spaceCracksModes = new Dictionary<int, Table_SpaceCracksModel>();

    #endregion

    #region -- 方法

    /// <summary>
    /// 加载时空裂隙数据表
    /// </summary>
    /// <param name="_loadFinishEvent">加载完毕后，回调事件</param>
    public void LoadAllData(Action _loadFinishEvent = null) {
        if (string.IsNullOrEmpty("DataBaseTables/space_cracks"))
            return;

        //清理数据
        spaceCracksModes.Clear();

        //加载数据表
        HKTableSpaceCracksModel tableModel = (HKTableSpaceCracksModel)HKResLoad.GetInstance().LoadConfig("space_cracks");
        if (tableModel == null)
            tableModel = UnityEngine.Resources.Load<HKTableSpaceCracksModel>("DataBaseTables/space_cracks");
        if (tableModel == null) {
            HKDebug.Log("无法加载技能对象", "g", "HKDEBUG");
            return;
        }

        foreach (Table_SpaceCracksModel model in tableModel.Datas) {
            // Add throws on a repeated difficulty value.
            spaceCracksModes.Add(model.difficulty, model);
        }
        if (_loadFinishEvent != null)
            _loadFinishEvent();
    }

    /// <summary>
    /// 根据Id取得对应数据
    /// </summary>
    /// <param name="_id"></param>
    /// <returns></returns>
    public Table_SpaceCracksModel GetSpaceCracksModelById(int _id) {
        if (spaceCracksModes.Count == 0) LoadAllData(); // 无人预先加载时, 首次读取时加载
        Table_SpaceCracksModel model;
        if (spaceCracksModes.TryGetValue(_id, out model))
            return model;
        return null;
    }

    public List<Table_SpaceCracksModel> GetSpaceCracksModelAll() {
        return spaceCracksModes.Values.ToList();
    }

    public int GetAttackTime(int _difficulty) {
        var model = GetSpaceCracksModelById(_difficulty);
        if (model != null) {
            return model.attack_time;
        }
        // -1 marks a difficulty with no row, e.g. GetAttackTime(99) when no row has difficulty 99.
        return -1;
    }
    #endregion
}
