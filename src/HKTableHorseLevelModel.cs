/*
 * Serialized asset for the horse level table, whose rows sit in Datas and are handed to the
 * HKScriptableObject base through GetDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 坐骑等级表资源(DataBaseTables/horse_level)
/// </summary>
public class HKTableHorseLevelModel : HKScriptableObject<TableHorseLevelModel>
{
    public const string TABLE_PATH = "DataBaseTables/horse_level";

    public List<TableHorseLevelModel> Datas = new List<TableHorseLevelModel>();

    protected override List<TableHorseLevelModel> GetDatas()
    {
        return Datas;
    }
}
