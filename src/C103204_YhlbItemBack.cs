using HKNetCore;

/// <summary>
/// 首充礼包领取: the pack's new state (int, 2 = received) into HKRechargeManager.mYhlbData; an open
/// Yhlb window refreshes (and closes itself once received).
/// </summary>
public class C103204_YhlbItemBack
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().mYhlbData.YhlbState = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.YhlbWindow);
    }
}
