using HKNetCore;

/// <summary>
/// 修改公会公告: the notice text, stored in HKGuildNetData.guildNotice; open guild windows redraw.
/// </summary>
public class C_102223_GuildChangeNotice
{
    public static void parseData()
    {
        HKGuildNetData.GetInstance().guildNotice = HKNetWorkMessageBack.ReadString();
        HKGuildManage.OnChangeGuildExp();
    }
}
