/*
 * Caches the daily task table by id and classifies the character's daily tasks into three states.
 * The table is loaded lazily from LoadConfig, with a Resources fallback. List, NPC and reward
 * queries all go through GetTaskDailyList, which filters m_taskDailys by type and by the state
 * that GetState computes.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 日常任务管理
/// </summary>
public class HKTaskDailyDataManager : HKSingletonMonoBehaviour<HKTaskDailyDataManager>
{
    /// <summary>
    /// 角色身上的日常任务 id -> 数据
    /// </summary>
    public Dictionary<int, HKTaskDailyData> m_taskDailys = new Dictionary<int, HKTaskDailyData>();
    /// <summary>
    /// Table rows by id; an empty cache makes GetTaskDailyModelById call LoadAllData again.
    /// </summary>
    private readonly Dictionary<int, Table_TaskDailyModel> models = new Dictionary<int, Table_TaskDailyModel>();

    /// <summary>
    /// Rows with a repeated id overwrite earlier ones, so the last one wins. If both sources fail,
    /// the cache stays empty.
    /// </summary>
    public void LoadAllData()
    {
        models.Clear();
        HKTableTaskDailyModel dataBase = HKResLoad.GetInstance().LoadConfig("task_daily") as HKTableTaskDailyModel;
        if (dataBase == null)
        {
            dataBase = Resources.Load<HKTableTaskDailyModel>(HKTableTaskDailyModel.TABLE_PATH);
        }
        if (dataBase == null)
        {
            HKDebug.Log("无法加载日常任务表");
            return;
        }
        foreach (var item in dataBase.Datas)
        {
            models[item.id] = item;
        }
    }

    public Table_TaskDailyModel GetTaskDailyModelById(int _id)
    {
        // Lazy load; if the table is missing or empty, every lookup retries the load.
        if (models.Count == 0) LoadAllData();
        Table_TaskDailyModel model;
        return models.TryGetValue(_id, out model) ? model : null;
    }

    /// <summary>
    /// _type 为日常类型(0 全部)；_state 0 未完成，1 可领奖，2 已领奖
    /// </summary>
    public List<HKTaskDailyData> GetTaskDailyList(int _type, int _state)
    {
        List<HKTaskDailyData> list = new List<HKTaskDailyData>();
        foreach (HKTaskDailyData data in m_taskDailys.Values)
        {
            // Entries without a model are skipped before GetState, which reads model.done_count.
            if (data.model == null || (_type != 0 && data.model.task_type != _type)) continue;
            if (GetState(data) == _state) list.Add(data);
        }
        return list;
    }

    /// <summary>
    /// 是否有完成了但未领奖的日常(_type 0 为全部)
    /// </summary>
    public bool HasFinished(int _type)
    {
        return GetTaskDailyList(_type, 1).Count > 0;
    }

    /// <summary>
    /// 在该NPC处未完成的日常任务id，没有为0
    /// </summary>
    public int TaskDailyWithNpc(int _npcId)
    {
        // Returns the first unfinished match in dictionary enumeration order, not the lowest id.
        foreach (HKTaskDailyData data in GetTaskDailyList(0, 0))
        {
            if (data.model.npc_id == _npcId) return data.id;
        }
        return 0;
    }

    /// <summary>
    /// A claimed reward outranks progress. Example: count 3 with done_count 3 gives 1, count 2
    /// gives 0, and isComplete gives 2 whatever the count.
    /// </summary>
    private static int GetState(HKTaskDailyData _data)
    {
        if (_data.isComplete) return 2;
        return _data.count >= _data.model.done_count ? 1 : 0;
    }
}
