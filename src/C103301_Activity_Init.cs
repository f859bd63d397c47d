using HKNetCore;

/// <summary>
/// 活动页签: a short count of tabs, each its window style (byte, 1 welfare, 2 event) then
/// HKActivityData's fields in order (welfare_type int, tab_name, time_type int, pic1, showTip
/// bool), put into HKActivityDataManager.activityDic.
/// </summary>
public class C103301_Activity_Init
{
    public static void parseData()
    {
        HKActivityDataManager manager = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance();
        manager.activityDic.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            int winStyle = HKNetWorkMessageBack.ReadByte();
            HKActivityData data = new HKActivityData();
            data.welfare_type = HKNetWorkMessageBack.ReadInt();
            data.tab_name = HKNetWorkMessageBack.ReadString();
            data.time_type = HKNetWorkMessageBack.ReadInt();
            data.pic1 = HKNetWorkMessageBack.ReadString();
            data.showTip = HKNetWorkMessageBack.ReadBool();
            manager.getActivityListByType(winStyle)[data.welfare_type] = data;
        }
    }
}
