/*
 * Serialized asset for the limited-time offer item table; it defines no TABLE_PATH and only
 * returns its Datas list through GetDatas.
 */
using System.Collections.Generic;

/// <summary>
/// 限时特惠商品表资源(DataBaseTables/xianshitehui_item)
/// </summary>
public class HKTableXianshitehuiItemModel : HKScriptableObject<TableXianshitehuiItemModel>
{
    public List<TableXianshitehuiItemModel> Datas = new List<TableXianshitehuiItemModel>();

    protected override List<TableXianshitehuiItemModel> GetDatas()
    {
        return Datas;
    }
}
