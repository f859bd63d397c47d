/*
 * Serialized asset for the space crack buff table; unlike some sibling tables it defines no
 * TABLE_PATH and only exposes Datas through GetDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 时空裂缝Buff表资源(DataBaseTables/space_cracks_buff)
/// </summary>
public class HKTableSpaceCracksBuffModel : HKScriptableObject<Table_SpaceCracksBuffModel>
{
    public List<Table_SpaceCracksBuffModel> Datas = new List<Table_SpaceCracksBuffModel>();

    protected override List<Table_SpaceCracksBuffModel> GetDatas()
    {
        return Datas;
    }
}
