using HKNetCore;

/// <summary>
/// 公会提示: the number of applications to review, stored in HKGuildNetData.checkApplyNum.
/// </summary>
public class C_102219_GuildTips
{
    public static void parseData()
    {
        HKGuildNetData.GetInstance().checkApplyNum = HKNetWorkMessageBack.ReadInt();
    }
}
