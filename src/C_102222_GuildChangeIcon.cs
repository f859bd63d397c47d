using HKNetCore;

/// <summary>
/// 修改公会图标: the icon index (byte), stored in HKGuildNetData.icon; open guild windows redraw.
/// </summary>
public class C_102222_GuildChangeIcon
{
    public static void parseData()
    {
        HKGuildNetData.GetInstance().icon = HKNetWorkMessageBack.ReadByte();
        HKGuildManage.OnChangeGuildExp();
    }
}
