/*
 * Holds the story task table, loaded lazily by id, and the character's tasks in m_taskObjectives.
 * It answers queries about the newest task, NPC tasks, instance tasks and pending commits. It also
 * keeps the current task id and the NPC dialogue mode that NpcDialogue sets and
 * ClearTaskDataWithNpc resets. QuickTask and the progress window methods use GetNewesTaskData to
 * choose what to act on or show.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 剧情任务(主线/支线)管理：任务表 + 角色身上的任务
/// </summary>
public class HKTaskManager : HKSingletonMonoBehaviour<HKTaskManager>
{
    /// <summary>
    /// 当前正在做(寻路、对话、副本)的任务id
    /// </summary>
    public int m_currentTaskId;
    /// <summary>
    /// 刚完成待领奖的任务
    /// </summary>
    public HKTaskObjective m_finishTaskObjective;
    /// <summary>
    /// 界面是否由快捷任务打开(关闭时要一起关掉)
    /// </summary>
    public bool m_openLayerOfQuick;

    /// <summary>
    /// 角色身上的任务 id -> 任务
    /// </summary>
    public Dictionary<int, HKTaskObjective> m_taskObjectives = new Dictionary<int, HKTaskObjective>();
    /// <summary>
    /// Table rows by id; an empty cache is reloaded on the next GetTaskModelById.
    /// </summary>
    private readonly Dictionary<int, Table_TaskModel> taskModels = new Dictionary<int, Table_TaskModel>();
    /// <summary>
    /// Set by NpcDialogue and reset to 0 by ClearTaskDataWithNpc; read-only outside through
    /// NpcDialogueType.
    /// </summary>
    private int m_npcDialogueType;      //1 接取对话 -1 提交对话
    public int NpcDialogueType { get { return m_npcDialogueType; } }

    /// <summary>
    /// 加载任务表
    /// </summary>
    public void LoadAllData()
    {
        // Clearing first means a failed reload leaves an empty cache, not stale rows.
        taskModels.Clear();
        HKTableTaskModel dataBase = HKResLoad.GetInstance().LoadConfig("task") as HKTableTaskModel;
        if (dataBase == null)
        {
            dataBase = Resources.Load<HKTableTaskModel>(HKTableTaskModel.TABLE_PATH);
        }
        if (dataBase == null)
        {
            HKDebug.Log("无法加载任务表");
            return;
        }
        foreach (var item in dataBase.Datas)
        {
            // Each row's parseParam runs before it is indexed, so every cached row has been
            // through it.
            item.parseParam();
            taskModels[item.id] = item;
        }
    }

    /// <summary>
    /// 任务表中的任务，首次使用时加载
    /// </summary>
    public Table_TaskModel GetTaskModelById(int _id)
    {
        // Lazy load; a missing or empty table makes every lookup retry.
        if (taskModels.Count == 0) LoadAllData();
        Table_TaskModel model;
        return taskModels.TryGetValue(_id, out model) ? model : null;
    }

    public HKTaskObjective GetTaskById(int _taskId)
    {
        HKTaskObjective obj;
        // Only looks at the character's tasks, not the table; unknown ids give null.
        return m_taskObjectives.TryGetValue(_taskId, out obj) ? obj : null;
    }

    /// <summary>
    /// 最新的主线任务(id最大且未完成)，没有则取最新的其他任务
    /// </summary>
    public HKTaskObjective GetNewesTaskData()
    {
        // Skips FINISHED, EXPIRED and data-less tasks. A main-line task beats any other kind, and
        // within the same kind the higher id wins. Example: branch 50, main 10 and main 12 give
        // main 12.
        HKTaskObjective result = null;
        foreach (HKTaskObjective obj in m_taskObjectives.Values)
        {
            if (obj.m_taskJsonData == null || obj.m_taskState == HKTaskDefine.HKTaskState.FINISHED || obj.m_taskState == HKTaskDefine.HKTaskState.EXPIRED) continue;
            bool better = result == null
                || (obj.m_taskJsonData.MainLine() && !result.m_taskJsonData.MainLine())
                || (obj.m_taskJsonData.MainLine() == result.m_taskJsonData.MainLine() && obj.m_taskId > result.m_taskId);
            if (better) result = obj;
        }
        return result;
    }

    /// <summary>
    /// 与 NPC 相关的任务：_type 1 在该NPC接取(没有可接的则是在该NPC接取的当前任务，任何状态)，0 在该NPC提交
    /// </summary>
    public HKTaskObjective GetTaskObjectiveByNpcId(int _npcId, int _type)
    {
        // Returns the first match in dictionary enumeration order. Type 1 needs CanAccept at the
        // begin NPC, and type 0 needs NoSubmit at the end NPC.
        foreach (HKTaskObjective obj in m_taskObjectives.Values)
        {
            if (obj.m_taskJsonData == null) continue;
            if (_type == 1 && obj.m_taskJsonData.begin_npc_id == _npcId && obj.m_taskState == HKTaskDefine.HKTaskState.CanAccept) return obj;
            if (_type == 0 && obj.m_taskJsonData.end_npc_id == _npcId && obj.m_taskState == HKTaskDefine.HKTaskState.NoSubmit) return obj;
        }
        // The fallback only applies to type 1: the current task if it began at this NPC, in
        // whatever state.
        return _type == 1 && CurrentTaskWithNpc(_npcId) > 0 ? GetTaskById(m_currentTaskId) : null;
    }

    /// <summary>
    /// 在该NPC可接取或可提交的任务id，没有为0
    /// </summary>
    public int TaskIdWithNpc(int _npcId)
    {
        // Accepting takes precedence over submitting when both exist for the NPC.
        HKTaskObjective obj = GetTaskObjectiveByNpcId(_npcId, 1) ?? GetTaskObjectiveByNpcId(_npcId, 0);
        return obj == null ? 0 : obj.m_taskId;
    }

    /// <summary>
    /// 当前任务是否在该NPC处接取，是则返回任务id，否则0
    /// </summary>
    public int CurrentTaskWithNpc(int _npcId)
    {
        HKTaskObjective obj = GetTaskById(m_currentTaskId);
        // Returns 0 when the current id isn't among the character's tasks.
        if (obj != null && obj.m_taskJsonData != null && obj.m_taskJsonData.begin_npc_id == _npcId)
        {
            return obj.m_taskId;
        }
        return 0;
    }

    /// <summary>
    /// 关闭NPC对话后清掉与NPC的任务对话状态
    /// </summary>
    public void ClearTaskDataWithNpc()
    {
        m_npcDialogueType = 0;
    }

    /// <summary>
    /// 打开当前任务的NPC对话：1 接取，-1 提交
    /// </summary>
    public void NpcDialogue(int _type)
    {
        // The mode is stored before the dialogue window opens and stays until ClearTaskDataWithNpc
        // resets it.
        m_npcDialogueType = _type;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.NpcDialogueWindow, false);
    }

    /// <summary>
    /// 与副本相关的主线任务
    /// </summary>
    public HKTaskObjective GetMainTaskObjectiveOfInstanceBylId(int _instanceId)
    {
        foreach (HKTaskObjective obj in m_taskObjectives.Values)
        {
            // First unfinished main-line task whose table row names this instance, in enumeration
            // order.
            if (obj.m_taskJsonData != null && obj.m_taskJsonData.MainLine() && obj.m_taskJsonData.instance_id == _instanceId
                && obj.m_taskState != HKTaskDefine.HKTaskState.FINISHED)
            {
                return obj;
            }
        }
        return null;
    }

    /// <summary>
    /// 任务进度文字：可提交显示完成，否则 "目标(当前/总数)"
    /// </summary>
    public string GetTaskProgressStr(HKTaskObjective _obj)
    {
        // FINISHED and NoSubmit both read as finished.
        if (_obj.m_taskState == HKTaskDefine.HKTaskState.NoSubmit || _obj.m_taskState == HKTaskDefine.HKTaskState.FINISHED)
        {
            return "[2fdcd6]" + HKI18NDefine.ButtonTitle_Finished + "[-]";
        }
        Table_TaskModel model = _obj.m_taskJsonData;
        if (model.target_num > 0)
        {
            // The current count is clamped. Example: current 7 with target 5 shows "(5/5)".
            return string.Format("[7eadb8]{0}({1}/{2})[-]", model.target_des_i18n, Mathf.Min(_obj.m_currentNum, model.target_num), model.target_num);
        }
        // With target_num 0 or below, only the description is shown.
        return "[7eadb8]" + model.target_des_i18n + "[-]";
    }

    public bool HaveNoCommitTask_Story()
    {
        return HaveNoCommitTask(HKTaskDefine.HKTaskType.MainLine);
    }

    public bool HaveNoCommitTask_Branch()
    {
        return HaveNoCommitTask(HKTaskDefine.HKTaskType.Branch);
    }

    /// <summary>
    /// True as soon as one task of the given type is waiting in NoSubmit.
    /// </summary>
    private bool HaveNoCommitTask(HKTaskDefine.HKTaskType _type)
    {
        foreach (HKTaskObjective obj in m_taskObjectives.Values)
        {
            if (obj.m_taskJsonData != null && obj.m_taskJsonData.task_type == (int)_type && obj.m_taskState == HKTaskDefine.HKTaskState.NoSubmit)
            {
                return true;
            }
        }
        return false;
    }

    /// <summary>
    /// 快捷做任务：_taskId 为 0 时做最新任务；只在主城里有效
    /// </summary>
    public void QuickTask(bool _mainLine, int _taskId)
    {
        // Outside the main city nothing changes, not even m_currentTaskId.
        if (!CommonTools.IsInMainCity()) return;
        // An unknown explicit id also ends the call quietly.
        HKTaskObjective obj = _taskId == 0 ? GetNewesTaskData() : GetTaskById(_taskId);
        if (obj == null) return;
        // The current id is set before the event fires, so anything reading m_currentTaskId during
        // it sees the new task.
        m_currentTaskId = obj.m_taskId;
        if (_mainLine)
        {
            // Only main-line calls set the navigation type; otherwise it keeps its previous value.
            HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Task;
        }
        HKEventSystem.getInstance().QuickTask(obj.m_taskId);
    }

    /// <summary>
    /// 打开任务进度小窗并刷新
    /// </summary>
    public void OpenTaskProgressWindow()
    {
        // UpdateProgress runs only when OpenWindow returns an object.
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
        if (win != null)
        {
            win.GetComponent<HKTaskProgressWindow>().UpdateProgress();
        }
    }

    /// <summary>
    /// 进入主城时：有任务就显示进度小窗，否则关闭
    /// </summary>
    public void SetProgressWindow()
    {
        // The same ranking as QuickTask decides whether there is any task worth showing.
        if (GetNewesTaskData() != null)
        {
            OpenTaskProgressWindow();
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskProgressWindow, true);
        }
    }
}
