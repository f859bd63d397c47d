/*
 * Keeps the space-crack defence-time reward table in memory, keyed by id. GetAll and GetById load
 * it on first use when empty; GetAll returns null rather than an empty list if nothing loaded.
 * GetSpaceCracksTimeRewardAll hands back the live dictionary itself without loading, so callers
 * see and can change the cached data.
 */
using System;
using System.Collections.Generic;
using System.Linq;

public class HKSpaceCracksTimeRewardManager : HKSingletonMonoBehaviour<HKSpaceCracksTimeRewardManager> {

    #region -- 数据

    readonly Dictionary<int, TableSpaceCracksTimeReward> datas = new Dictionary<int, TableSpaceCracksTimeReward>();

    #endregion

    #region -- 方法

    /// <summary>
    /// 加载时空裂隙防守时间奖励数据表
    /// </summary>
    /// <param name="_loadFinishEvent">加载完毕后，回调事件</param>
    public void LoadAllData(Action _loadFinishEvent = null) {
        if (string.IsNullOrEmpty("DataBaseTables/space_cracks_time_reward"))
            return;

        //清理数据
        datas.Clear();

        //加载数据表
        HKTableSpaceCracksTimeRewardModel tableModel = (HKTableSpaceCracksTimeRewardModel)HKResLoad.GetInstance().LoadConfig("space_cracks_time_reward");
        if (tableModel == null)
            tableModel = UnityEngine.Resources.Load<HKTableSpaceCracksTimeRewardModel>("DataBaseTables/space_cracks_time_reward");
        if (tableModel == null) {
            HKDebug.Log("无法加载时空裂隙防守时间对应获得奖励对象", "g", "HKDEBUG");
            return;
        }

        foreach (TableSpaceCracksTimeReward model in tableModel.Datas) {
            // Add throws on a repeated id.
            datas.Add(model.id, model);
        }
        if (_loadFinishEvent != null)
            _loadFinishEvent();
    }

    public List<TableSpaceCracksTimeReward> GetAll() {
        if (datas.Count == 0) LoadAllData(); // 无人预先加载时, 首次读取时加载
        if (datas.Count > 0)
            return datas.Values.ToList();
        return null;
    }

    public Dictionary<int, TableSpaceCracksTimeReward> GetSpaceCracksTimeRewardAll()
    {
        return datas;
    }

    public TableSpaceCracksTimeReward GetById(int id) {
        if (datas.Count == 0) LoadAllData(); // 无人预先加载时, 首次读取时加载
        if (datas.ContainsKey(id)) {
            return datas[id];
        }
        return null;
    }
    #endregion
}
