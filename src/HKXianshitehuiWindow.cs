/*
 * On open, requests the bought-item list and immediately fills the grid with the first type's
 * items, passing buyList to the item manager; later refreshes reuse the cached cells. Buying
 * compares the discounted diamond price with the hero's diamonds and either broadcasts event 1137
 * or sends the buy request with the item id.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 限时特惠窗口：列出第一个分类的商品；钻石不够时弹出钻石不足(事件 1137)
/// </summary>
public class HKXianshitehuiWindow : HKUIWindowBase
{
    /// <summary>已买商品列表(答复 104402)</summary>
    private const int ITEM_LIST_CODE = 104402;
    /// <summary>购买限时特惠商品(答复 104403)</summary>
    private const int ITEM_BUY_CODE = 104403;

    public UILabel titleLabel;
    public UIGrid itemGrid;
    public HKUIXianshitehuiItemItem itemPrefab;
    /// <summary>已买过的商品id</summary>
    public List<int> buyList = new List<int>();

    private List<HKUIXianshitehuiItemItem> cacheItemList = new List<HKUIXianshitehuiItemItem>();

    public override void OnOpen()
    {
        HKNetManager.GetInstance().Send(HKNetCore.HKMessageBean.Instance(ITEM_LIST_CODE));
        OnUpdateInfo();
    }

    public override void OnUpdateInfo()
    {
        List<TableXianshitehuiTypeModel> types = HKSingletonMonoBehaviour<HKXianshitehuiTypeManager>.GetInstance().GetXianshitehuiTypeAll();
        // If the type table is not loaded, both tables are loaded and the lookup is retried once;
        // if it is still null, the grid is left as it was.
        if (types == null)
        {
            HKSingletonMonoBehaviour<HKXianshitehuiTypeManager>.GetInstance().LoadAllData();
            HKSingletonMonoBehaviour<HKXianshitehuiItemManager>.GetInstance().LoadAllData();
            types = HKSingletonMonoBehaviour<HKXianshitehuiTypeManager>.GetInstance().GetXianshitehuiTypeAll();
            if (types == null)
            {
                return;
            }
        }
        // Only the first type's title and items are shown.
        titleLabel.text = types[0].name_i18n;
        List<HKXianshitehuiItemModel> items = HKSingletonMonoBehaviour<HKXianshitehuiItemManager>.GetInstance().GetXianshitehuiItemByTypeId(types[0].id, buyList);
        for (int i = 0; i < items.Count; i++)
        {
            if (i >= cacheItemList.Count)
            {
                cacheItemList.Add(NGUITools.AddChild(itemGrid.gameObject, itemPrefab.gameObject).GetComponent<HKUIXianshitehuiItemItem>());
            }
            cacheItemList[i].gameObject.SetActive(true);
            // The buy handler is set on every refresh, for both new and reused cells.
            cacheItemList[i].OnBuyClick = OnBuyClick;
            cacheItemList[i].SetData(items[i]);
        }
        for (int i = items.Count; i < cacheItemList.Count; i++)
        {
            cacheItemList[i].gameObject.SetActive(false);
        }
        // repositionNow makes the grid lay out its children on its next update rather than
        // immediately.
        itemGrid.repositionNow = true;
    }

    private void OnBuyClick(HKXianshitehuiItemModel _model)
    {
        // For example, a price of 300 against 250 diamonds broadcasts 1137 and sends nothing;
        // equal amounts go on to the buy request.
        if (_model.Model.discount_consume_diamond > HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond())
        {
            HKEventSystem.getInstance().broadcastEvent(1137, null);
            return;
        }
        HKNetManager.GetInstance().Send(HKNetCore.HKMessageBean.Instance(ITEM_BUY_CODE).add(_model.id));
    }
}
