/*
 * ScriptableObject of guild upgrade rows. GetDatas hands the serialized list to the
 * HKScriptableObject base.
 */
using System.Collections.Generic;

/// <summary>
/// 公会升级表资源(DataBaseTables/guild_up)
/// </summary>
public class HKTableGuildUpModel : HKScriptableObject<Table_GuildUpModel>
{
    public const string TABLE_PATH = "DataBaseTables/guild_up";

    public List<Table_GuildUpModel> Datas = new List<Table_GuildUpModel>();

    protected override List<Table_GuildUpModel> GetDatas()
    {
        return Datas;
    }
}
