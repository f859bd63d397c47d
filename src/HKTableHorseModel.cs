/*
 * Serialized asset for the horse table, whose rows sit in Datas and are handed to the
 * HKScriptableObject base through GetDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 坐骑表资源(DataBaseTables/horse_model)
/// </summary>
public class HKTableHorseModel : HKScriptableObject<TableHorseModel>
{
    public const string TABLE_PATH = "DataBaseTables/horse_model";

    public List<TableHorseModel> Datas = new List<TableHorseModel>();

    protected override List<TableHorseModel> GetDatas()
    {
        return Datas;
    }
}
