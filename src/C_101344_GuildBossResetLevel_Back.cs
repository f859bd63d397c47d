using HKNetCore;

/// <summary>
/// 公会boss重置层数返回: the result (byte) and the reset type (byte), handed to
/// HKGuildNetData.GuildBossResetLevelBack.
/// </summary>
public class C_101344_GuildBossResetLevel_Back
{
    public static void parseData()
    {
        int backType = HKNetWorkMessageBack.ReadByte();
        int levelType = HKNetWorkMessageBack.ReadByte();
        HKGuildNetData.GetInstance().GuildBossResetLevelBack(backType, (CommonTools.GuildBossResetLevelType)levelType);
    }
}
