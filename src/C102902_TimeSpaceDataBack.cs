using HKNetCore;

/// <summary>
/// 泰坦远征数据: HKWorldBossData's fields in their order (TodayBossId, NextdayBossId, EnterTimes,
/// NextNeedDamon, NextRebornDamon, SelfJiFen ints, then a short count of drop item ids), handed
/// to HKWorldBossManager.SetNewInfo.
/// </summary>
public class C102902_TimeSpaceDataBack
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().SetNewInfo(ReadData());
    }

    public static HKWorldBossDefine.HKWorldBossData ReadData()
    {
        HKWorldBossDefine.HKWorldBossData data = new HKWorldBossDefine.HKWorldBossData();
        data.TodayBossId = HKNetWorkMessageBack.ReadInt();
        data.NextdayBossId = HKNetWorkMessageBack.ReadInt();
        data.EnterTimes = HKNetWorkMessageBack.ReadInt();
        data.NextNeedDamon = HKNetWorkMessageBack.ReadInt();
        data.NextRebornDamon = HKNetWorkMessageBack.ReadInt();
        data.SelfJiFen = HKNetWorkMessageBack.ReadInt();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            data.DropsItems.Add(HKNetWorkMessageBack.ReadInt());
        }
        return data;
    }
}
