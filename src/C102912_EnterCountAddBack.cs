using HKNetCore;

/// <summary>
/// 进入次数增加: the entries left, stored in HKWorldBossManager.Data.EnterTimes; an open
/// HKWorldBossWindow shows it (ShutEnterNum).
/// </summary>
public class C102912_EnterCountAddBack
{
    public static void parseData()
    {
        HKWorldBossDefine.HKWorldBossData data = HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().Data;
        data.EnterTimes = HKNetWorkMessageBack.ReadInt();
        HKWorldBossWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKWorldBossWindow>(HKUIDefine.WindowType.WorldBossWindow, false);
        if (win != null)
        {
            win.ShutEnterNum(data.EnterTimes);
        }
    }
}
