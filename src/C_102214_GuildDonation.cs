using HKNetCore;

/// <summary>
/// 公会捐献: the donations used today per type (3 bytes), handed to
/// HKGuildNetData.SetGuildAltarLastNums, then the guild exp, handed to ChangeGuildCurrExp.
/// </summary>
public class C_102214_GuildDonation
{
    public static void parseData()
    {
        int[] used = new int[3];
        for (int i = 0; i < used.Length; i++)
        {
            used[i] = HKNetWorkMessageBack.ReadByte();
        }
        HKGuildNetData.GetInstance().SetGuildAltarLastNums(used);
        HKGuildNetData.GetInstance().ChangeGuildCurrExp(HKNetWorkMessageBack.ReadInt());
    }
}
