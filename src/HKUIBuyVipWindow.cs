/*
 * Shows the VIP window, which draws two views from the VIP data controller. The header holds the
 * hero's real level, the next level, the diamonds still needed and a progress bar. The pageable
 * centre page for CurrentLv lists that level's benefits, a buyable pack and a free pack. OnOpen
 * sets CurrentLv from the hero's level, and OnUpdateInfo then redraws the header, calls SetPreInfo
 * for the page and builds the promotion cards once. The paging methods change CurrentLv and redraw
 * only the page, and the pack actions check the level and the pack state before they send a
 * request.
 */
using UnityEngine;
using System.Collections.Generic;
/// <summary>
/// HKUIBuyVipWindow
/// </summary>
public class HKUIBuyVipWindow : HKUIWindowBase
{
    public HKUIKeyValueUnit[] UpInfos;
    public UIProgressBar ToNextLvProc;

    public UILabel CenterInfos;
    public UILabel CenterDesPre;
    public UITable CenterDesLabel;

    public HKUIVipYhlbCard[] YhlbCards;
    public HKUIButton[] Buttons;

    public HKUIVipPromotionCard PromotionCardPre;
    public UIGrid PromotionCardRoot;
    public UIPanel m_vipPanel;

    /// <summary>
    /// Level of the page being browsed. It can differ from the hero's real level, which the header
    /// and the pack checks read from the controller.
    /// </summary>
    private int CurrentLv;
    /// <summary>
    /// Set after the first build, so the promotion card list is created only once per window
    /// instance.
    /// </summary>
    private bool hasInitPromotionCard = false;

    /// <summary>
    /// Looked up on every access, so it follows CurrentLv. SetPreInfo hides the next-page button
    /// when this returns null.
    /// </summary>
    private VIPModelInfo nextData
    {
        get
        {
            return manager.GetVipModelByLevel(CurrentLv + 1);
        }
    }

    private VIPModelInfo currentData
    {
        get
        {
            return manager.GetVipModelByLevel(CurrentLv);
        }
    }

    /// <summary>
    /// Model of the hero's real VIP level, not the browsed page. OnUpdateInfo treats null here as
    /// level 0.
    /// </summary>
    private VIPModelInfo heroData
    {
        get
        {
            return manager.GetVipModelByLevel(manager.GetCurrentVipLevel());
        }
    }

    private HKVIPDataController manager
    {
        get
        {
            return HKSingletonMonoBehaviour<HKVIPDataController>.GetInstance();
        }
    }



    public override void OnOpen()
    {
        CurrentLv = manager.GetCurrentVipLevel();
        // Level 0 opens on page 1, so a hero without VIP still sees the first level's benefits.
        if (CurrentLv == 0)
            CurrentLv = 1;

        OnUpdateInfo();
    }

    public override void OnUpdateInfo()
    {
        if (heroData != null)
        {
            UpInfos[0].SetValue(heroData.vipLevel.ToString());
        }
        else
        {
            UpInfos[0].SetValue("0");
        }
        // The next level is counted from the real level. For example, a hero at VIP 2 looks up
        // level 3, and a null heroData looks up level 1.
        VIPModelInfo nextLvModel = manager.GetVipModelByLevel((heroData != null ? heroData.vipLevel : 0) + 1);
        if (nextLvModel != null)
        {
            UpInfos[1].SetValue(nextLvModel.vipLevel.ToString());
            // Diamonds still needed are the next level's threshold minus the total recharged. For
            // example, a threshold of 500 with 320 recharged gives 180, and the bar shows 320/500
            // = 0.64.
            int needMoney = manager.GetVipLevelByDamon(nextLvModel.vipLevel) - manager.CurrentRechargeValue;
            // The bracketed hex codes are NGUI colour tags, and [-] ends the previous colour.
            UpInfos[2].SetValue(string.Format("[7EADB8]Top up again[2FDCD6]{0}[-] diamonds to become [C7E8EF]VIP {1}", needMoney.ToString(), nextLvModel.vipLevel));
            ToNextLvProc.value = (float)manager.CurrentRechargeValue / (float)(manager.GetVipLevelByDamon(nextLvModel.vipLevel));
        }
        else
        {
            // No model for the next level means the hero is at the top level, so the bar is shown
            // full.
            UpInfos[1].SetValue("Max");
            UpInfos[2].SetValue("Reached highest level ");
            ToNextLvProc.value = 1;
        }

        SetPreInfo();

        // Cards are built only on the first call; later refreshes, such as after a purchase, do
        // not rebuild them.
        if (hasInitPromotionCard == false)
        {
            // Removes the root's existing children first, so the grid holds only the cards built
            // here.
            HKFindTools.DestoryAllChildren(PromotionCardRoot.transform);
            HKUIVipPromotionCard tempHkVipPromotionCard = null;
            GameObject tempCardObj = null;
            foreach (var vipModel in HKSingletonMonoBehaviour<HKVipDataManager>.GetInstance().Datas.Values)
            {
                // Levels without a promotion picture get no card.
                if (string.IsNullOrEmpty(vipModel.vip_level_promotion_picture))
                    continue;

                tempCardObj = NGUITools.AddChild(PromotionCardRoot.gameObject, PromotionCardPre.gameObject);
                tempHkVipPromotionCard = tempCardObj.GetComponent<HKUIVipPromotionCard>();
                tempHkVipPromotionCard.SetData(vipModel.vip_level, vipModel.vip_level_promotion_picture);
                tempCardObj.gameObject.SetActive(true);
            }

            // Asks the grid to lay out the new cards on its next update.
            PromotionCardRoot.repositionNow = true;
            hasInitPromotionCard = true;
        }

    }

    private void SetPreInfo()
    {
        CenterInfos.text = currentData.vipLevel.ToString();
        HKFindTools.DestoryAllChildren(CenterDesLabel.transform);
        GameObject tempGb = null;
        UILabel tempLb = null;
        // Resets the scroll panel to a fixed position and clip offset, so every page starts from
        // the same scroll state.
        Vector3 vipPanel = m_vipPanel.transform.localPosition;
        m_vipPanel.transform.localPosition = new Vector3(vipPanel.x, 149.8f, vipPanel.z);
        m_vipPanel.clipOffset = new Vector2(0, 38 * 0.1f);
        int i = 0;
        // Each benefit line is cloned from the prefab and switched active i*0.1 s later; for
        // example, the third line (i=2) appears after 0.2 s.
        foreach (string showInfo in currentData.vipContnets)
        {
            tempGb = NGUITools.AddChild(CenterDesLabel.gameObject, CenterDesPre.gameObject);
            tempLb = tempGb.GetComponent<UILabel>();
            tempLb.text = showInfo;

            BoxCollider2D bc2d = tempGb.GetComponent<BoxCollider2D>();
            // The collider height is set to the label's height plus 5, so each line's hit area
            // follows its wrapped text.
            bc2d.size = new Vector2(bc2d.size.x, tempLb.height + 5);

            // Captured per iteration so each delayed callback acts on its own line. The null check
            // skips lines that a later page change destroyed before their delay ran.
            GameObject gbTemp = tempGb;
            HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(i * 0.1f, delegate()
            {
                if (gbTemp != null)
                {
                    gbTemp.SetActive(true);
                }
                // Lays the table out again after each reveal so the line just activated is placed.
                CenterDesLabel.repositionNow = true;
            });
            ++i;
        }
        CenterDesLabel.repositionNow = true;
        SetYhlbCard();
        // The previous button shows only from page 2 upwards; the next button shows only while a
        // model for a higher level exists.
        Buttons[0].gameObject.SetActive(CurrentLv > 1);
        Buttons[1].gameObject.SetActive(nextData != null);
    }


    /// <summary>
    /// Shows the buy pack's items, then redraws the cards, which read their state again from
    /// currentData.
    /// </summary>
    public void BuyItems_Back()
    {
        ShowGetItems(currentData.buyItems);
        SetYhlbCard();
    }

    public void GiftItems_Back()
    {
        ShowGetItems(currentData.giftItems);
        SetYhlbCard();
    }

    /// <summary>
    /// Items whose model id the item data manager does not know are skipped. Counts are cast to
    /// short.
    /// </summary>
    private void ShowGetItems(List<VIPItemModelInfo> _itemList)
    {
        HKItemDataL tempItemBase = null;
        List<HKItemDataL> tempList = new List<HKItemDataL>();
        foreach (VIPItemModelInfo tempInfo in _itemList)
        {
            tempItemBase = new HKItemDataL();
            tempItemBase.itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(tempInfo.itemModelId);
            if (tempItemBase.itemModel == null)
                continue;
            tempItemBase.itemModelId = tempInfo.itemModelId;
            tempItemBase.num = (short)tempInfo.itemNumer;
            tempList.Add(tempItemBase);
        }
        var HKGetItemWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, false);
        HKGetItemWindow.SetItems(tempList);
    }

    /// <summary>
    /// For example, a hero at VIP 3 viewing page 5 gets state 1 on both cards, while page 2 gets 0
    /// or 2 depending on the isBuy and isGift flags.
    /// </summary>
    public void SetYhlbCard()
    {
        byte yhlbState_1 = 1;
        byte yhlbState_2 = 1;

        //等级不够1，够且未购买0，已购买2
        if (currentData.vipLevel <= manager.GetCurrentVipLevel())
        {
            if (currentData.isBuy == true)
            {
                yhlbState_1 = 2;
            }
            else
            {
                yhlbState_1 = 0;
            }


            if (currentData.isGift == true)
            {
                yhlbState_2 = 2;
            }
            else
            {
                yhlbState_2 = 0;
            }
        }

        YhlbCards[0].SetData(currentData.buyItems, currentData.vipLevel, currentData.showPrice, currentData.buyPrice, yhlbState_1);
        YhlbCards[1].SetData(currentData.giftItems, currentData.vipLevel, yhlbState_2);
    }
    /// <summary>
    /// Closes this window and requests recharge info from the server.
    /// </summary>
    public void OnRechageButton()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.VipRechargeWindow, false);
        HKRequestManager.getInstance().reqRechargeInfo();
    }
    /// <summary>
    /// Returns without a request when the page's level is above the hero's or its gift was already
    /// taken; these match the greyed states from SetYhlbCard. The level is sent as a byte.
    /// </summary>
    public void GetFreeYhlb()
    {
        if (manager.GetCurrentVipLevel() < currentData.vipLevel || currentData.isGift == true)
        {
            return;
        }
        HKRequestManager.getInstance().RequsetVIPReceiveGift((byte)currentData.vipLevel);
    }
    public void BuyYhlb()
    {
        if (manager.GetCurrentVipLevel() < currentData.vipLevel || currentData.isBuy == true)
        {
            return;
        }

        // When the price is above all diamonds held, nothing is bought. A dialog offers a top-up
        // instead, and confirming it closes this window and requests recharge info.
        if (currentData.buyPrice > HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond())
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(delegate(bool result, object obj)
            {
                if (result)
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.VipRechargeWindow, true);
                    HKRequestManager.getInstance().reqRechargeInfo();
                }
            }, "Not enough Diamonds", null, "cancel", "TopUp Now");
            return;
        }
        HKRequestManager.getInstance().RequestVIPBuyItem((byte)currentData.vipLevel);
    }
    /// <summary>
    /// Opens the next recommended window if the activity manager lists any; otherwise it returns to
    /// the main city UI.
    /// </summary>
    public void OnClose()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.VipRechargeWindow, true);

        List<HKUIDefine.WindowType> list = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().GetRecommendWinList();
        if (list != null && list.Count > 0)
        {
            //直接展示推荐列表中的下个界面，在活动数据那边有限制
            HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().ShowRecommendWin(HKUIDefine.WindowType.VipRechargeWindow);
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI();
        }
    }

    /// <summary>
    /// No range check is done here; at the ends, SetPreInfo hides the buttons that would call the
    /// paging methods.
    /// </summary>
    public void OnToPage(int _lv)
    {
        CurrentLv = _lv;
        SetPreInfo();
    }
    public void OnNextPage()
    {
        ++CurrentLv;
        SetPreInfo();
    }
    public void OnLastPage()
    {
        --CurrentLv;
        SetPreInfo();
    }
}
