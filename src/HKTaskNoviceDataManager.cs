/*
 * Keeps the novice guide table as an ordered list, loaded lazily. It answers lookups by id or by
 * guide model id, and finds the first forced guide or any unclaimed reward. m_wantGuideIdList is a
 * queue of guide ids whose head is what the guide shortcut shows and acts on.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手引导任务管理
/// </summary>
public class HKTaskNoviceDataManager : HKSingletonMonoBehaviour<HKTaskNoviceDataManager>
{
    public int m_dailyGuideId;                  //日常任务引导
    public int m_DungeonGuideId;                //地牢引导
    public int m_DungeonMercenArrangeTaskId;    //地牢佣兵布阵引导
    /// <summary>
    /// 等待执行的引导任务，第一个为当前要做的
    /// </summary>
    public List<int> m_wantGuideIdList = new List<int>();
    /// <summary>
    /// Keeps table order, which GetTaskNoviceAll and the first-match searches rely on.
    /// </summary>
    private readonly List<Table_TaskNovice> novices = new List<Table_TaskNovice>();

    public void LoadAllData()
    {
        novices.Clear();
        HKTableTaskNovice dataBase = HKResLoad.GetInstance().LoadConfig("task_novice") as HKTableTaskNovice;
        if (dataBase == null)
        {
            dataBase = Resources.Load<HKTableTaskNovice>(HKTableTaskNovice.TABLE_PATH);
        }
        if (dataBase == null)
        {
            HKDebug.Log("无法加载新手任务表");
            return;
        }
        // Rows are appended as they are, with no de-duplication; an id lookup returns the first
        // occurrence.
        novices.AddRange(dataBase.Datas);
    }

    private List<Table_TaskNovice> Novices
    {
        get
        {
            // Lazy load; a missing or empty table makes every access retry.
            if (novices.Count == 0) LoadAllData();
            return novices;
        }
    }

    public List<Table_TaskNovice> GetTaskNoviceAll()
    {
        return Novices;
    }

    public Table_TaskNovice GeTaskNoviceModelById(int _id)
    {
        // Linear search; null when no row has the id.
        return Novices.Find(l => l.id == _id);
    }

    /// <summary>
    /// 该引导任务还没做
    /// </summary>
    public bool CanToDoGuideTask(int _id)
    {
        Table_TaskNovice novice = GeTaskNoviceModelById(_id);
        // Unknown ids count as not doable.
        return novice != null && novice.m_taskState == Table_TaskNovice.TaskNoviceState.ToDo;
    }

    /// <summary>
    /// 第一个未完成的强制引导
    /// </summary>
    public Table_TaskNovice GetFirstConstraintGuide()
    {
        return Novices.Find(l => l.is_constraint && l.m_taskState == Table_TaskNovice.TaskNoviceState.ToDo);
    }

    public bool HaveConstraintGuide()
    {
        return GetFirstConstraintGuide() != null;
    }

    public bool HaveNoGetReward()
    {
        return Novices.Exists(l => l.m_taskState == Table_TaskNovice.TaskNoviceState.NoGetReward);
    }

    /// <summary>
    /// 引导id -> 引导任务id，没有为0
    /// </summary>
    public int GetGuide_idByModelId(int _modelId)
    {
        // Reverse lookup by guide model id. The first matching row wins, and no match gives 0.
        Table_TaskNovice novice = Novices.Find(l => l.guide_model_id == _modelId);
        return novice == null ? 0 : novice.id;
    }

    /// <summary>
    /// 把该引导任务放到待执行列表最前面
    /// </summary>
    public void WantGuideTaskNovice(int _id)
    {
        // Removing first keeps each id in the list once. Example: [3,5,7] with 5 becomes [5,3,7],
        // and 9 makes it [9,3,5,7].
        m_wantGuideIdList.Remove(_id);
        m_wantGuideIdList.Insert(0, _id);
    }
}
