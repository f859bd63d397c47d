using HKNetCore;

/// <summary>
/// 领取公会魂结晶: the soul's id, handed to HKMercenHunListManager.ReceiveGuildMercenHunBack.
/// </summary>
public class C_104305_ReceiveGuildMercenHun
{
    public static void parseData()
    {
        HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().ReceiveGuildMercenHunBack(HKNetWorkMessageBack.ReadInt());
    }
}
