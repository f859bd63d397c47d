using HKNetCore;

/// <summary>
/// 领取目标奖励: the state (byte, 1 = taken), handed as int to HKEventSystem.ShowTaskTargetRewards
/// (event 1307).
/// </summary>
public class C100852_TaskTargetGetReward_Back
{
    public static void parseData()
    {
        int state = HKNetWorkMessageBack.ReadByte();
        HKEventSystem.getInstance().broadcastEvent(1307, state);
    }
}
