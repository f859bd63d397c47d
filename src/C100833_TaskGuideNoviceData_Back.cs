/// <summary>
/// 新手任务更新: one (id, state) as in C100831_TaskGuideNoviceAllData_Back.ReadState;
/// HKEventSystem.RefreshTaskGuideLayer (event 1316) redraws.
/// </summary>
public class C100833_TaskGuideNoviceData_Back
{
    public static void parseData()
    {
        C100831_TaskGuideNoviceAllData_Back.ReadState();
        HKEventSystem.getInstance().broadcastEvent(1316, null);
    }
}
