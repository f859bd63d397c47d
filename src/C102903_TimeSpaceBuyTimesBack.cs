using HKNetCore;

/// <summary>
/// 购买次数返回: the entries left and the diamonds the next purchase costs (-1: none), stored in
/// HKWorldBossManager.Data; an open HKWorldBossWindow shows the count (ShutEnterNum).
/// </summary>
public class C102903_TimeSpaceBuyTimesBack
{
    public static void parseData()
    {
        HKWorldBossDefine.HKWorldBossData data = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data;
        data.EnterTimes = HKNetWorkMessageBack.ReadInt();
        data.NextNeedDamon = HKNetWorkMessageBack.ReadInt();
        HKWorldBossWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKWorldBossWindow>(HKUIDefine.WindowType.WorldBossWindow, false);
        if (win != null)
        {
            win.ShutEnterNum(data.EnterTimes);
        }
    }
}
