/*
 * Fills one reward slot from the item table and opens the item info window on click when tips are
 * on; Awake hooks the click once, and SetShowInfo stores the id and tip flag that the click reads.
 */
using UnityEngine;

/// <summary>
/// 奖励物品图标：图标、品质框、数量、名字，点击看物品详情
/// </summary>
public class HKRewardItem : MonoBehaviour
{
    public UISprite m_iconSprite;
    public UISprite qualitySp1;
    public UILabel numLabel;
    public UILabel nameLabel;
    /// <summary>可领取时的特效</summary>
    public ParticleSystem intoPar;

    private int itemId;
    private bool showTips;

    void Awake()
    {
        UIEventListener.Get(gameObject).onClick += OnClickItem;
    }

    /// <summary>
    /// _showName 显示名字，_showNum 显示数量(大于0时)，_showTips 点击打开物品详情
    /// </summary>
    public void SetShowInfo(int _itemId, int _num, bool _showName, bool _showNum, bool _showTips = true)
    {
        itemId = _itemId;
        showTips = _showTips;
        HKItemDataBase model = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(_itemId);
        if (model == null)
        {
            HKDebug.Error("找不到物品:" + _itemId, "HKDEBUG");
            return;
        }
        // Mercenary soul items take icons from the mercenary atlas, every other kind from the item
        // atlas; the frame comes from the item grade.
        HKIconManager.SetImage(m_iconSprite, model.kind == (int)HKItemDataBase.HK_ITEM_KIND.KIND_MERCEN_HUN ? HKAtlasDefine.MERCEN_ICON : HKAtlasDefine.ITEM_ICON, model.icon, false);
        HKIconManager.SetImage(qualitySp1, HKAtlasDefine.COMMON_ICON, HKItemDefine.getGradeImg((byte)model.grade), false);
        // A count shows only with _showNum set and _num above 0, e.g. 0 or -3 leaves the label
        // empty.
        numLabel.text = _showNum && _num > 0 ? _num.ToString() : string.Empty;
        nameLabel.text = HKItemDefine.ColoringWidthGradeFontColor_str(model.name_i18n, (byte)model.grade);
        nameLabel.gameObject.SetActive(_showName);
    }

    private void OnClickItem(GameObject go)
    {
        // An id of 0 counts as no item, so a slot never filled ignores clicks.
        if (!showTips || itemId == 0)
        {
            return;
        }
        HKUIItemInfomationWindow info = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemInfomationWindow>(HKUIDefine.WindowType.ItemInfomationWindow, false);
        info.Init(itemId);
    }
}
