using HKNetCore;

/// <summary>
/// 下次复活钻石: the diamonds the next revive costs, stored in HKWorldBossManager.Data.NextRebornDamon.
/// </summary>
public class C102906_TimeSpaceRebornDamBack
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data.NextRebornDamon = HKNetWorkMessageBack.ReadInt();
    }
}
