using HKNetCore;

/// <summary>
/// 领取积分目标奖励: the goal id (byte); it joins HKWorldBossManager.MuBiaoYiLingQuList and an open
/// HKWorldBossWindow shows its reward (OpenSmallAwardWindow) and refreshes the goal list.
/// </summary>
public class C102909_GetJiFenAwardBack
{
    public static void parseData()
    {
        byte id = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKWorldBossManager>.GetInstance().MuBiaoYiLingQuList.Add(id);
        HKWorldBossWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKWorldBossWindow>(HKUIDefine.WindowType.WorldBossWindow, false);
        if (win != null)
        {
            win.OpenSmallAwardWindow(id);
            win.ReturnMuBiaoJiangLiList();
        }
    }
}
