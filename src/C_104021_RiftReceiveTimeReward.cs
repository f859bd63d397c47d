using HKNetCore;

/// <summary>
/// 防守收益被领取: the time-reward id, handed to HKRiftNetData.ChangeDefenseStateByReceive.
/// </summary>
public class C_104021_RiftReceiveTimeReward
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        // 领取后该奖励记为已领取, 再刷新时显示为已领取
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().receiveds.Add(id);
        HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().ChangeDefenseStateByReceive(id);
    }
}
