/// <summary>
/// 任务状态: one task (layout of C100801_TaskData_Back.ReadTask) put into
/// HKTaskManager.m_taskObjectives; an open task progress window updates.
/// </summary>
public class C100802_TaskState_Back
{
    public static void parseData()
    {
        HKTaskObjective task = C100801_TaskData_Back.ReadTask();
        HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_taskObjectives[task.m_taskId] = task;
        HKTaskProgressWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTaskProgressWindow>(HKUIDefine.WindowType.TaskProgressWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.UpdateProgress();
        }
    }
}
