/*
 * Serialized asset for the space crack table; it defines no TABLE_PATH and only returns its Datas
 * list to the base through GetDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 时空裂缝表资源(DataBaseTables/space_cracks)
/// </summary>
public class HKTableSpaceCracksModel : HKScriptableObject<Table_SpaceCracksModel>
{
    public List<Table_SpaceCracksModel> Datas = new List<Table_SpaceCracksModel>();

    protected override List<Table_SpaceCracksModel> GetDatas()
    {
        return Datas;
    }
}
