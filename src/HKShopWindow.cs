/*
 * Shop window. On open it shows the tab in defaultIndex, resets defaultIndex to zero and fills the
 * currency labels. Choosing a tab sets the shop manager's shopType to the tab index plus one,
 * fetches that shop's items and shows them in pooled cells made from itemTemplate.
 */
using System.Collections.Generic;

/// <summary>
/// 商店窗口：页签对应商店类型(页签序号+1)，列出商品，显示钻石和金币
/// </summary>
public class HKShopWindow : HKUIWindowBase
{
    /// <summary>下次打开时选中的页签</summary>
    public static int defaultIndex = 0;

    public UIGrid grid;
    /// <summary>商品格子模板</summary>
    public HKRewardItem itemTemplate;
    public UILabel diamondLabel;
    public UILabel goldLabel;

    /// <summary>当前页签的商品</summary>
    public List<ShopItemModel> sourceList = new List<ShopItemModel>();

    private readonly List<HKRewardItem> cells = new List<HKRewardItem>();

    public override void OnOpen()
    {
        base.OnOpen();
        ChangeTab(defaultIndex);
        // Reset after use, so a preset tab applies only to the next opening.
        defaultIndex = 0;
        OnMoneyChange();
    }

    public void ChangeTab(int _index)
    {
        HKShopManager shop = HKSingletonMonoBehaviour<HKShopManager>.GetInstance();
        // Tab 0 maps to shop type 1, the material shop.
        shop.shopType = _index + 1;
        sourceList = shop.GetShopItemsByType(shop.shopType);
        for (int i = 0; i < sourceList.Count; i++)
        {
            // Cells are created only when the list outgrows the pool, and are reused after that.
            if (i >= cells.Count)
            {
                cells.Add(NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject).GetComponent<HKRewardItem>());
            }
            cells[i].gameObject.SetActive(true);
            cells[i].SetShowInfo(sourceList[i].item_id, 0, true, false, true);
        }
        // With 5 cells and 3 items, cells 3 and 4 are hidden.
        for (int i = sourceList.Count; i < cells.Count; i++)
        {
            cells[i].gameObject.SetActive(false);
        }
        grid.Reposition();
    }

    /// <summary>
    /// 钻石/金币变化时刷新显示
    /// </summary>
    public void OnMoneyChange()
    {
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero == null)
        {
            // The labels keep their old text while there is no hero.
            return;
        }
        diamondLabel.text = hero.Data.GetAllDiamond().ToString();
        goldLabel.text = hero.Data.gold.ToString();
    }
}
