using HKNetCore;

/// <summary>
/// 领取活动奖励: the entry's id; that HKWelfareData in HKActivityDataManager.singleData is marked
/// complete and an open welfare/event window redraws.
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
    }
}
