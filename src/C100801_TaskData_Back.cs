using HKNetCore;

/// <summary>
/// 任务数据: a short count of tasks (layout of ReadTask) that replace HKTaskManager.m_taskObjectives.
/// </summary>
public class C100801_TaskData_Back
{
    public static void parseData()
    {
        HKTaskManager manager = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance();
        manager.m_taskObjectives.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKTaskObjective task = ReadTask();
            manager.m_taskObjectives[task.m_taskId] = task;
        }
    }

    /// <summary>
    /// One HKTaskObjective in its field order: m_taskId int, m_taskState (signed byte, -1 = none),
    /// m_currentNum int, isCommit bool; m_taskJsonData is the task table row.
    /// </summary>
    public static HKTaskObjective ReadTask()
    {
        HKTaskObjective task = new HKTaskObjective();
        task.m_taskId = HKNetWorkMessageBack.ReadInt();
        task.m_taskState = (HKTaskDefine.HKTaskState)(sbyte)HKNetWorkMessageBack.ReadByte();
        task.m_currentNum = HKNetWorkMessageBack.ReadInt();
        task.isCommit = HKNetWorkMessageBack.ReadBool();
        task.m_taskJsonData = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskModelById(task.m_taskId);
        return task;
    }
}
