using HKNetCore;

/// <summary>
/// 公会经验变化: the guild's exp, handed to HKGuildNetData.ChangeGuildCurrExp.
/// </summary>
public class C_102227_GuildExpChangeBack
{
    public static void parseData()
    {
        HKGuildNetData.GetInstance().ChangeGuildCurrExp(HKNetWorkMessageBack.ReadInt());
    }
}
