/// <summary>
/// 日常任务更新: one daily task (layout of C100821_TaskDailyData_Back.ReadDaily) put into
/// HKTaskDailyDataManager.m_taskDailys; HKEventSystem.RefreshQuickTaskDes (event 1315) gets 2.
/// </summary>
public class C100822_TaskDailyUpdate_Back
{
    public static void parseData()
    {
        HKTaskDailyData data = C100821_TaskDailyData_Back.ReadDaily();
        HKSingletonMonoBehaviour<HKTaskDailyDataManager>.GetInstance().m_taskDailys[data.id] = data;
        HKEventSystem.getInstance().broadcastEvent(1315, 2);
    }
}
