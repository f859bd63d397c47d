using HKNetCore;

/// <summary>
/// 星级宝箱领取: the chest's id, handed to HKEventSystem.StarBoxGetReward (event 1302).
/// </summary>
public class C101115_InstanceStarBox_Back
{
    public static void parseData()
    {
        int boxId = HKNetWorkMessageBack.ReadInt();
        HKEventSystem.getInstance().broadcastEvent(1302, boxId);
    }
}
