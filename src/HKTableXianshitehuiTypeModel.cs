/*
 * Serialized asset for the limited-time offer type table; it defines no TABLE_PATH and only
 * returns its Datas list through GetDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 限时特惠类型表资源(DataBaseTables/xianshitehui_type)
/// </summary>
public class HKTableXianshitehuiTypeModel : HKScriptableObject<TableXianshitehuiTypeModel>
{
    public List<TableXianshitehuiTypeModel> Datas = new List<TableXianshitehuiTypeModel>();

    protected override List<TableXianshitehuiTypeModel> GetDatas()
    {
        return Datas;
    }
}
