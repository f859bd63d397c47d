using HKNetCore;

/// <summary>
/// 解锁灵魂: the instance id, handed to HKEventSystem.RefreshInstanceUnlockLinHun (event 1303).
/// </summary>
public class C101119_InstanceUnlockLinHun_Back
{
    public static void parseData()
    {
        int instanceId = HKNetWorkMessageBack.ReadInt();
        HKEventSystem.getInstance().broadcastEvent(1303, instanceId);
    }
}
