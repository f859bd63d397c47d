using HKNetCore;

/// <summary>
/// 捐献了魂结晶: the donated soul's id, handed to HKMercenHunListManager.DonationMercenHunGetReward.
/// </summary>
public class C_104304_DonationGuildMercenHun
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().DonationMercenHunGetReward(HKNetWorkMessageBack.ReadInt());
    }
}
