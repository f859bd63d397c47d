using HKNetCore;

/// <summary>
/// 捐献次数重置: the donations used per type (3 bytes), handed to HKGuildNetData.SetGuildAltarLastNums.
/// </summary>
public class C_102215_GuildDonation_ResetNum
{
    public static void parseData()
    {
        int[] used = new int[3];
        for (int i = 0; i < used.Length; i++)
        {
            used[i] = HKNetWorkMessageBack.ReadByte();
        }
        HKGuildNetData.GetInstance().SetGuildAltarLastNums(used);
    }
}
