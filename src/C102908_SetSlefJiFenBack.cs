using HKNetCore;

/// <summary>
/// 自身积分: the hero's points, handed to HKWorldBossManager.ShutSelfJiFen.
/// </summary>
public class C102908_SetSlefJiFenBack
{
    public static void parseData()
    {
        HKWorldBossDefine.HKWorldBossData data = new HKWorldBossDefine.HKWorldBossData();
        data.SelfJiFen = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().ShutSelfJiFen(data);
    }
}
