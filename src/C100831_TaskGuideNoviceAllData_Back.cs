using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 新手任务: a short count of (novice task id int, state byte as Table_TaskNovice.TaskNoviceState)
/// set on HKTaskNoviceDataManager's rows; HKEventSystem.RefreshTaskGuideLayer (event 1316) redraws.
/// </summary>
public class C100831_TaskGuideNoviceAllData_Back
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            ReadState();
        }
        HKEventSystem.getInstance().broadcastEvent(1316, null);
    }

    public static void ReadState()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        int state = HKNetWorkMessageBack.ReadByte();
        Table_TaskNovice table = HKSingletonMonoBehaviour<HKTaskNoviceDataManager>.GetInstance().GeTaskNoviceModelById(id);
        if (table != null)
        {
            table.m_taskState = (Table_TaskNovice.TaskNoviceState)state;
            // 没做完或没领奖的引导任务等着玩家(主城右侧显示第一个), 领完奖的移出
            List<int> want = HKSingletonMonoBehaviour<HKTaskNoviceDataManager>.GetInstance().m_wantGuideIdList;
            if (table.m_taskState == Table_TaskNovice.TaskNoviceState.Finish) want.Remove(id);
            else if (!want.Contains(id)) want.Add(id);
        }
    }
}
