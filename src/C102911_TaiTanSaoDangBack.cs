/// <summary>
/// 扫荡返回: no fields read; an open HKWorldBossWindow refreshes its sweep ticket count.
/// </summary>
public class C102911_TaiTanSaoDangBack
{
    public static void parseData()
    {
        HKWorldBossWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKWorldBossWindow>(HKUIDefine.WindowType.WorldBossWindow, false);
        if (win != null)
        {
            win.ShutSaoDangCount();
        }
    }
}
