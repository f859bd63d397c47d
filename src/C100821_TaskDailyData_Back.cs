using HKNetCore;

/// <summary>
/// 日常任务: a short count of daily tasks (layout of ReadDaily) that replace
/// HKTaskDailyDataManager.m_taskDailys; HKEventSystem.RefreshQuickTaskDes (event 1315) gets 2.
/// </summary>
public class C100821_TaskDailyData_Back
{
    public static void parseData()
    {
        HKTaskDailyDataManager manager = HKSingletonMonoBehaviour<HKTaskDailyDataManager>.GetInstance();
        manager.m_taskDailys.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKTaskDailyData data = ReadDaily();
            manager.m_taskDailys[data.id] = data;
        }
        HKEventSystem.getInstance().broadcastEvent(1315, 2);
    }

    /// <summary>
    /// One HKTaskDailyData in its field order: id int, count int, isComplete bool; model is the
    /// daily task table row.
    /// </summary>
    public static HKTaskDailyData ReadDaily()
    {
        HKTaskDailyData data = new HKTaskDailyData();
        data.id = HKNetWorkMessageBack.ReadInt();
        data.count = HKNetWorkMessageBack.ReadInt();
        data.isComplete = HKNetWorkMessageBack.ReadBool();
        data.model = HKSingletonMonoBehaviour<HKTaskDailyDataManager>.GetInstance().GetTaskDailyModelById(data.id);
        return data;
    }
}
