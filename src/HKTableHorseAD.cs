/*
 * ScriptableObject of mount advertisement rows, whose serialized list reaches the base class
 * through GetDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 坐骑广告表资源(DataBaseTables/horse_ad)
/// </summary>
public class HKTableHorseAD : HKScriptableObject<TableHorseAD>
{
    public const string TABLE_PATH = "DataBaseTables/horse_ad";

    public List<TableHorseAD> Datas = new List<TableHorseAD>();

    protected override List<TableHorseAD> GetDatas()
    {
        return Datas;
    }
}
