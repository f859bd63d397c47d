/*
 * Shows one VIP pack card, either the buyable pack with its original and current prices or the
 * free gift without prices. Both SetData overloads write the level and set the button text and
 * colours from a state code. They then fill up to three item slots, looking each id up in the item
 * data manager and wiring a click that opens the item information window.
 * HKUIBuyVipWindow.SetYhlbCard supplies the state codes.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// HKUIVipYhlbCard
/// </summary>
public class HKUIVipYhlbCard : MonoBehaviour
{
    public UILabel[] infos;
    public HKUIKeyValueUnit[] Prices;
    public UISprite buttonIcon;
    public HKMaterialItem[] HKItems;

    /// <summary>
    /// 购买状态等级的卡
    /// </summary>
    /// <param name="_items">物品列表</param>
    /// <param name="_lv">等级</param>
    /// <param name="_oldPrice">原价</param>
    /// <param name="_nowPrice">现价</param>
    /// <param name="_buyState">0未购买，1现在购买空间不足，2已经购买</param>
    public void SetData(List<VIPItemModelInfo> _items, int _lv, int _oldPrice, int _nowPrice, byte _buyState)
    {
        infos[0].text = _lv.ToString();
        Prices[0].gameObject.SetActive(true);
        Prices[0].SetValue(_oldPrice.ToString());
        Prices[1].gameObject.SetActive(true);
        Prices[1].SetValue(_nowPrice.ToString());
        // State 0 gives the active white button; states 1 and 2 are greyed, and only state 2
        // switches the text to the done wording.
        if (_buyState == 0)
        {
            // The bracketed hex code is an NGUI colour tag, used only in the active state.
            infos[1].text = string.Format("[C7E8EF]Purchase");
            infos[1].color = Color.white;
            buttonIcon.color = Color.white;
        }
        else if (_buyState == 1)
        {
            infos[1].text = string.Format("Purchase");
            infos[1].color = HKUIFontColor.GreyWord;
            buttonIcon.color = HKUIFontColor.GreyPic;
        }
        else
        {
            infos[1].text = string.Format("Purchased");
            infos[1].color = HKUIFontColor.GreyWord;
            buttonIcon.color = HKUIFontColor.GreyPic;
        }

        HKItemDataL tempItemBase = null;
        // Exactly three slots are filled. Items past the third are not shown, and missing items
        // hide their slots; for example, 2 items hide slot 2.
        for (int i = 0; i < 3; ++i)
        {
            if (i >= _items.Count)
            {
                HKItems[i].gameObject.SetActive(false);
                continue;
            }
            HKItems[i].gameObject.SetActive(true);
            tempItemBase = new HKItemDataL();
            tempItemBase.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(_items[i].itemModelId);
            // An id the item manager does not know hides its slot.
            if (tempItemBase.itemModel == null)
            {
                HKItems[i].gameObject.SetActive(false);
                continue;
            }
            tempItemBase.itemModelId = _items[i].itemModelId;
            tempItemBase.num = (short)_items[i].itemNumer;
            HKItems[i].SetData(tempItemBase);
            // Items turn black and white once the pack is bought.
            HKItems[i].SetBlackAndWhite(_buyState == 2);
            // The handler is assigned, not added, so repeated SetData calls leave only one. It
            // reads the id from the clicked item's data.
            HKItems[i].OnItemClick = delegate(HKMaterialItem _item)
            {
                var huiiw = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemInfomationWindow>(HKUIDefine.WindowType.ItemInfomationWindow, false);
                huiiw.Init(_item.data.itemModelId);
            };
            HKDebug.Log("物品：" + _items[i].itemModelId + "等级");
        }
    }
    /// <summary>
    /// 领取状态
    /// </summary>
    /// <param name="_items">物品列表</param>
    /// <param name="_lv">等级</param>
    /// <param name="_getState">0未领取，1现在领取空间不足，2已领取</param>
    public void SetData(List<VIPItemModelInfo> _items, int _lv, byte _getState)
    {
        infos[0].text = _lv.ToString();
        // The gift card hides both price units.
        Prices[0].gameObject.SetActive(false);
        Prices[1].gameObject.SetActive(false);
        if (_getState == 0)
        {
            infos[1].text = string.Format("[C7E8EF]Receive");
            infos[1].color = Color.white;
            buttonIcon.color = Color.white;
        }
        else if (_getState == 1)
        {
            infos[1].text = string.Format("Receive");
            infos[1].color = HKUIFontColor.GreyWord;
            buttonIcon.color = HKUIFontColor.GreyPic;
        }
        else
        {
            infos[1].text = string.Format("Received");
            infos[1].color = HKUIFontColor.GreyWord;
            buttonIcon.color = HKUIFontColor.GreyPic;
        }

        HKItemDataL tempItemBase = null;
        // Same three-slot fill as the buy overload, with the items greyed once the gift is
        // received.
        for (int i = 0; i < 3; ++i)
        {
            if (i >= _items.Count)
            {
                HKItems[i].gameObject.SetActive(false);
                continue;
            }
            HKItems[i].gameObject.SetActive(true);
            tempItemBase = new HKItemDataL();
            tempItemBase.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(_items[i].itemModelId);
            if (tempItemBase.itemModel == null)
            {
                HKItems[i].gameObject.SetActive(false);
                continue;
            }
            tempItemBase.itemModelId = _items[i].itemModelId;
            tempItemBase.num = (short)_items[i].itemNumer;
            HKItems[i].SetData(tempItemBase);
            HKItems[i].SetBlackAndWhite(_getState == 2);
            HKItems[i].OnItemClick = delegate(HKMaterialItem _item)
            {
                var huiiw =HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKUIItemInfomationWindow>(HKUIDefine.WindowType.ItemInfomationWindow, false);
                huiiw.Init(_item.data.itemModelId);
            };
        }
    }
}
