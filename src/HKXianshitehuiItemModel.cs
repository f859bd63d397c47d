/// <summary>
/// 限时特惠的一个商品(表数据 + 是否已买)
/// </summary>
public class HKXianshitehuiItemModel
{
    public int id;
    public TableXianshitehuiItemModel Model;
    public bool buyOver;

    /// <summary>
    /// 商品对应的物品
    /// </summary>
    public HKItemDataBase ItemDataBase
    {
        // The item is looked up from the item manager by the table row's item_id on every access,
        // so Model has to be set first.
        get { return HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(Model.item_id); }
    }
}
