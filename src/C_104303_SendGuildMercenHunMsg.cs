using HKNetCore;

/// <summary>
/// 请求捐献返回: the new row's id and the soul's id, handed to HKMercenHunListManager.RequestDonationBack,
/// then the request cooldown in seconds (ChangeDonationCD).
/// </summary>
public class C_104303_SendGuildMercenHunMsg
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        int mercenHunId = HKNetWorkMessageBack.ReadInt();
        HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().RequestDonationBack(id, mercenHunId);
        HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().ChangeDonationCD(HKNetWorkMessageBack.ReadInt());
    }
}
