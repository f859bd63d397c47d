using HKNetCore;

/// <summary>
/// 设置加入限制: the limit type index and the level index (bytes, as in C_102201_GuildCreate),
/// stored in HKGuildNetData; open guild windows redraw.
/// </summary>
public class C_102220_GuildSetLimit
{
    public static void parseData()
    {
        HKGuildNetData.GetInstance().guildLimitTypeIndex = HKNetWorkMessageBack.ReadByte();
        HKGuildNetData.GetInstance().guildLimitGradeIndex = HKNetWorkMessageBack.ReadByte();
        HKGuildManage.OnChangeGuildExp();
    }
}
