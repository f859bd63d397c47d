/// <summary>
/// 限时特惠物品表(xianshitehui_item)的一行
/// </summary>
public class TableXianshitehuiItemModel
{
    public int id;
    /// <summary>所属分类(xianshitehui_type 的 id)</summary>
    public int type;
    /// <summary>职业，-1 为全部</summary>
    public int occupation;
    public int item_id;
    public int item_num;
    /// <summary>原价(钻石)</summary>
    public int consume_diamond;
    /// <summary>折扣百分比，0 为不打折</summary>
    public int discount;
    /// <summary>折后价(钻石)</summary>
    public int discount_consume_diamond;
}
