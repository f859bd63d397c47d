using HKNetCore;

/// <summary>
/// 领取活动奖励: the entry's id; that HKWelfareData in HKActivityDataManager.singleData is marked
/// complete and an open welfare/event window redraws; a carnival task of that id likewise, and an
/// open carnival window redraws.
/// </summary>
public class C103302_Activity_GetReward_Back
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        HKWelfareData data = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().singleData.Find(d => d.id == id);
        if (data != null)
        {
            data.isComplete = true;
            C103303_Activity_Single_Tab_Data_Back.RefreshOpenWindows();
        }
        HKTaskDailyData daily;
        if (HKSingletonMonoBehaviour<HKTaskDailyDataManager>.GetInstance().m_taskDailys.TryGetValue(id, out daily))
        {
            // 开服狂欢的任务(HKCarnivalWindow 也用这个请求领奖): 标记已领, 打开着的狂欢窗口重画
            daily.isComplete = true;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.CarnivalWindow);
        }
    }
}
