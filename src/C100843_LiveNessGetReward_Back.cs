using HKNetCore;

/// <summary>
/// 活跃度宝箱领取: the chest's id, handed to HKEventSystem.LiveNesGetReward (event 1301).
/// </summary>
public class C100843_LiveNessGetReward_Back
{
    public static void parseData()
    {
        int boxId = HKNetWorkMessageBack.ReadInt();
        HKEventSystem.getInstance().broadcastEvent(1301, boxId);
    }
}
