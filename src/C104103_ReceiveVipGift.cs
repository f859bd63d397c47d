using HKNetCore;

/// <summary>
/// 领取VIP礼物: the VIP level (byte) whose gift was taken joins HKVIPDataController.giftLevels; an
/// open VIP window shows the items (GiftItems_Back).
/// </summary>
public class C104103_ReceiveVipGift
{
    public static void parseData()
    {
        int level = HKNetWorkMessageBack.ReadByte();
        HKSingletonMonoBehaviour<HKVIPDataController>.GetInstance().giftLevels.Add(level);
        HKUIBuyVipWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIBuyVipWindow>(HKUIDefine.WindowType.VipRechargeWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.GiftItems_Back();
        }
    }
}
