using HKNetCore;

/// <summary>
/// 领取祭坛奖励: the altar's max count, the '#'-joined ids of gifts taken today and the altar
/// progress, handed to HKGuildNetData.SetGuildAltarData.
/// </summary>
public class C_102218_GuildReceiveAltarGift
{
    public static void parseData()
    {
        int maxNum = HKNetWorkMessageBack.ReadInt();
        string getGiftStr = HKNetWorkMessageBack.ReadString();
        int progress = HKNetWorkMessageBack.ReadInt();
        HKGuildNetData.GetInstance().SetGuildAltarData(maxNum, getGiftStr, progress);
    }
}
