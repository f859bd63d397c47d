using HKNetCore;

/// <summary>
/// 防守收益被领取: the time-reward id, handed to HKRiftNetData.ChangeDefenseStateByReceive.
/// </summary>
public class C_104021_RiftReceiveTimeReward
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().ChangeDefenseStateByReceive(HKNetWorkMessageBack.ReadInt());
    }
}
