/*
 * Fills a tip window for a non-equipment item with its name, count and description, and shows or
 * hides a background mask. Each label is optional and skipped when unassigned.
 */
using UnityEngine;

/// <summary>
/// 非装备物品的提示窗口：名字、数量、描述
/// </summary>
public class CommonItemTipsWindow : HKUIWindowBase
{
    public UILabel nameLabel;
    public UILabel numLabel;
    public UILabel descLabel;
    public GameObject bgMask;
    public HKItemDataL itemData;

    public void setItemData(HKItemDataL _itemData)
    {
        itemData = _itemData;
        // itemData is stored even when null, so it always holds the last item given, while the
        // labels keep their old text.
        if (_itemData == null || _itemData.itemModel == null) return;
        if (nameLabel != null) nameLabel.text = _itemData.itemModel.name_i18n;
        if (numLabel != null) numLabel.text = _itemData.num.ToString();
        if (descLabel != null) descLabel.text = _itemData.itemModel.des_i18n;
    }

    public void ShowBgMask(bool _show)
    {
        if (bgMask != null) bgMask.SetActive(_show);
    }
}
