/*
 * Serialized asset for the horse stage table, whose rows sit in Datas and are handed to the
 * HKScriptableObject base through GetDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 坐骑进阶表资源(DataBaseTables/horse_stage)
/// </summary>
public class HKTableHorseStageModel : HKScriptableObject<TableHorseStageModel>
{
    public const string TABLE_PATH = "DataBaseTables/horse_stage";

    public List<TableHorseStageModel> Datas = new List<TableHorseStageModel>();

    protected override List<TableHorseStageModel> GetDatas()
    {
        return Datas;
    }
}
