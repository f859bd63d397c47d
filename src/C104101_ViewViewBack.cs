using HKNetCore;

/// <summary>
/// VIP 信息: HKVIPDataController's fields in order (CurrentRechargeValue int, then a short count
/// of VIP levels whose pack was bought and a short count of levels whose gift was taken, bytes);
/// an open VIP window refreshes.
/// </summary>
public class C104101_ViewViewBack
{
    public static void parseData()
    {
        HKVIPDataController vip = HKSingletonMonoBehaviour<HKVIPDataController>.GetInstance();
        vip.CurrentRechargeValue = HKNetWorkMessageBack.ReadInt();
        vip.buyLevels.Clear();
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            vip.buyLevels.Add(HKNetWorkMessageBack.ReadByte());
        }
        vip.giftLevels.Clear();
        count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            vip.giftLevels.Add(HKNetWorkMessageBack.ReadByte());
        }
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().UpdateWindow(HKUIDefine.WindowType.VipRechargeWindow);
    }
}
