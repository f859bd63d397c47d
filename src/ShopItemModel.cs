/// <summary>
/// 商店表(shop)的一行：一个商品
/// </summary>
public class ShopItemModel
{
    public int id;
    /// <summary>商店类型</summary>
    public int shop_type;
    public int item_id;
    /// <summary>单价</summary>
    public int price;
}
