/// <summary>
/// 任务状态: one task (layout of C100801_TaskData_Back.ReadTask) put into
/// HKTaskManager.m_taskObjectives, a task already there updated in place (event 1105 hands that
/// object to the award window, which stays shut once isCommit is set); an open task progress window updates.
/// </summary>
public class C100802_TaskState_Back
{
    public static void parseData()
    {
        HKTaskObjective task = C100801_TaskData_Back.ReadTask();
        HKTaskObjective old = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskById(task.m_taskId);
        if (old != null)
        {
            old.m_taskState = task.m_taskState;
            old.m_currentNum = task.m_currentNum;
            old.isCommit = task.isCommit;
        }
        else
        {
            HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_taskObjectives[task.m_taskId] = task;
        }
        HKTaskProgressWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTaskProgressWindow>(HKUIDefine.WindowType.TaskProgressWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.UpdateProgress();
        }
    }
}
