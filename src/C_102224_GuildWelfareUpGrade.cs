using HKNetCore;

/// <summary>
/// 公会福利升级: the welfare level (byte) into HKGuildNetData.guildWelfareGrade, then the guild exp
/// left, handed to ChangeGuildCurrExp.
/// </summary>
public class C_102224_GuildWelfareUpGrade
{
    public static void parseData()
    {
        HKGuildNetData.GetInstance().guildWelfareGrade = HKNetWorkMessageBack.ReadByte();
        HKGuildNetData.GetInstance().ChangeGuildCurrExp(HKNetWorkMessageBack.ReadInt());
    }
}
