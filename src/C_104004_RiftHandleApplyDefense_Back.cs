using HKNetCore;

/// <summary>
/// 队长处理申请后: the handled application's id, handed to HKRiftNetData.RiftHandleApplyDefenseBack.
/// </summary>
public class C_104004_RiftHandleApplyDefense_Back
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().RiftHandleApplyDefenseBack(id);
    }
}
