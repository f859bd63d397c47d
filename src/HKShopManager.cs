/*
 * Holds the shop table rows and the shop type that the next purchase goes to. Rows load from the
 * config loader or, failing that, from Resources, and lookups trigger a load while the list is
 * empty. Looking up an item in the material shop also switches shopType to that shop, so a
 * following purchase targets it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 商店表(shop)和当前商店状态
/// </summary>
public class HKShopManager : HKSingletonMonoBehaviour<HKShopManager>
{
    /// <summary>材料商店的类型</summary>
    public const int CAILIAO_SHOP_TYPE = 1;

    public class Table : ScriptableObject
    {
        public List<ShopItemModel> Datas = new List<ShopItemModel>();
    }

    private readonly List<ShopItemModel> datas = new List<ShopItemModel>();

    /// <summary>当前打开的商店类型，购买时发给服务器</summary>
    public int shopType = CAILIAO_SHOP_TYPE;
    /// <summary>竞技场商店的支付货币：3荣誉，4积分</summary>
    public int PvpShop_PayType;

    public void LoadAllData(System.Action _loadFinishEvent = null)
    {
        datas.Clear();
        Table t = HKResLoad.GetInstance().LoadConfig("shop") as Table;
        if (t == null)
        {
            // Used when the config loader returns nothing or an object of another type, since the
            // as cast gives null in both cases.
            t = Resources.Load<Table>("DataBaseTables/shop");
        }
        if (t == null)
        {
            HKDebug.Log("无法加载商店表");
            // A failed load skips the callback and leaves the list empty, so the next lookup tries
            // again.
            return;
        }
        datas.AddRange(t.Datas);
        if (_loadFinishEvent != null)
        {
            _loadFinishEvent();
        }
    }

    /// <summary>
    /// 某商店类型的全部商品
    /// </summary>
    public List<ShopItemModel> GetShopItemsByType(int _shopType)
    {
        if (datas.Count == 0)
        {
            LoadAllData();
        }
        // FindAll returns a new list on each call, and an unknown type gives an empty list.
        return datas.FindAll(m => m.shop_type == _shopType);
    }

    /// <summary>
    /// 材料商店里卖这个物品的商品；没有返回 null
    /// </summary>
    public ShopItemModel GetCaiLiaoShopIetmModel(int _itemId)
    {
        ShopItemModel model = GetShopItemsByType(CAILIAO_SHOP_TYPE).Find(m => m.item_id == _itemId);
        if (model != null)
        {
            // 接着的购买在材料商店
            shopType = CAILIAO_SHOP_TYPE;
        }
        return model;
    }
}
