using HKNetCore;

/// <summary>
/// 购买VIP礼包: the VIP level (byte) whose pack was bought joins HKVIPDataController.buyLevels; an
/// open VIP window shows the items (BuyItems_Back).
/// </summary>
public class C104102_BuyVipItem
{
    public static void parseData()
    {
        int level = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKVIPDataController>.GetInstance().buyLevels.Add(level);
        HKUIBuyVipWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIBuyVipWindow>(HKUIDefine.WindowType.VipRechargeWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.BuyItems_Back();
        }
    }
}
