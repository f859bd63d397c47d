using HKNetCore;

/// <summary>
/// 剩余时间: the scene's time left, handed to HKRiftNetData.SetSceneTime.
/// </summary>
public class C_104017_RiftSetLastTiem_Back
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().SetSceneTime(HKNetWorkMessageBack.ReadInt());
    }
}
