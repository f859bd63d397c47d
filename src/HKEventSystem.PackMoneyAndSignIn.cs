/*
 * Event handlers that take a plain object payload and update windows for forge pack clicks, chat
 * and contacts, the boss health bar, menu tips, hero navigation, task rewards, sign-in reward
 * tips, the forced guide and currency changes. Each handler finds windows through the HKUIManager
 * singleton with GetWindow(..., false) and skips those it cannot find. Shared state sits in
 * singletons: HKForgeDataManager holds the equipment, stone and materials already selected for the
 * forge, HKTaskManager keeps the finished objective between opening and closing the award window,
 * and currTipData keeps the item shown in the sign-in tip. Payloads are cast directly, so the
 * sender must pass the expected type: a boxed int for button, day and currency ids, a bool for the
 * guide, and an object[] pair for module tips.
 */
using UnityEngine;
using numecs;
using System;
using System.Collections.Generic;
using Seltatro;
using System.Linq;
using Kernel.AssetBundle;
using OnightProject.UI;

public partial class HKEventSystem
{
    /// <summary>
    /// Sends a pack item click to the forge window according to HKPackWindow.mode. Most modes hand
    /// over a selection already stored in HKForgeDataManager rather than the clicked item. Only
    /// StoneMake uses the clicked item itself, and modes not listed in the switch change nothing.
    /// </summary>
    private void OnPackItemClick(object obj)
    {
        HKItemDataL temp = obj as HKItemDataL;
        HKDebug.Log(temp.itemModel.id + "-" + temp.itemModel.name_i18n, "g", "HKDEBUG");
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ForgeWindow, false);
        if (window != null)
        {
            HKForgeWindow forgeWindow = window.GetComponent<HKForgeWindow>();
            if (forgeWindow != null)
            {
                switch (HKPackWindow.mode)
                {
                    case HKPackDefine.Style.Growup_Equip:
                        forgeWindow.SetGrowupMainEquip(HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().growupEquip);
                        break;

                    case HKPackDefine.Style.Inlay_Equip:
                        forgeWindow.SetInlayMainEquip(HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().inlayEquip);
                        break;

                    case HKPackDefine.Style.StoneMake:
                        // The count is looked up by item model id, not taken from this stack's
                        // num, so the forge receives the manager's total for that model.
                        int count = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(temp.itemModelId);
                        forgeWindow.SetGemMakeMaterialGem(temp, count);
                        break;

                    case HKPackDefine.Style.Smelting:
                        forgeWindow.SetSmeltingEquip();
                        break;

                    case HKPackDefine.Style.MakeSuit:
                        forgeWindow.SetMakeSuitEquip(HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().suitEquip);
                        break;
                }
            }
        }
    }

    /// <summary>
    /// Handles the pack's function buttons. The payload is unboxed as an int and then treated as
    /// HKPackDefine.FunBtn, and a null payload returns before any lookup.
    /// </summary>
    private void OnFunBtnClick(object obj)
    {
        if (obj == null)
        {
            return;
        }
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ForgeWindow, false);
        HKForgeWindow forgeWindow = window.GetComponent<HKForgeWindow>();
        HKPackDefine.FunBtn operaType = (HKPackDefine.FunBtn)((int)obj);
        switch (operaType)
        {
            case HKPackDefine.FunBtn.InlayBtn:
                {
                    // The stone's selection flag is cleared before the request is sent. The
                    // request carries the equipment position, the forge inlay panel's current slot
                    // index narrowed to a byte, and the stone position.
                    HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().inlayStone.isSelected = false;
                    HKRequestManager.getInstance().reqStoneItem_Add(HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().inlayEquip.postion, (byte)forgeWindow.inlay.slotIndex, HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().inlayStone.postion);
                    break;
                }
            // Cancel has no effect in this handler.
            case HKPackDefine.FunBtn.CancelBtn:
                {
                    break;
                }
            case HKPackDefine.FunBtn.MaterialReadyBtn:
                {
                    // The preview request is sent only when at least one material is chosen, but
                    // the forge window refreshes its materials in either case. Example: materials
                    // at positions 5 and 12 give the list [5, 12], which is sent with the growup
                    // equipment's position.
                    if (HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().materialList.Count > 0)
                    {
                        List<short> materialPosList = new List<short>();
                        for (int i = 0; i < HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().materialList.Count; i++)
                        {
                            materialPosList.Add(HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().materialList[i].postion);
                        }
                        HKRequestManager.getInstance().reqGrowupPreview(HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().growupEquip.postion, materialPosList);
                    }
                    forgeWindow.SetGrowupMaterials();
                    break;
                }
            case HKPackDefine.FunBtn.SmeltingEquipReadyBtn:
                {
                    forgeWindow.SetSmeltingEquip();
                    break;
                }
        }
    }

    /// <summary>
    /// The contact payload is only type-checked and not otherwise used. Clicks outside the main
    /// city, or with a payload that is not HKContactsData, are ignored; otherwise the red-dot
    /// social tips are refreshed.
    /// </summary>
    private void OnLinkManClick(object obj)
    {
        HKContactsData contactModel = obj as HKContactsData;
        if (contactModel == null)
        {
            return;
        }
        if (!CommonTools.IsInMainCity())
        {
            return;
        }
        RefreshSimpleSocialTipState(null);
    }

    /// <summary>
    /// Sends one chat message to as many as four views: the chat window's contact list, plus the
    /// chat tip managers of the main city, team list and rift scene windows. Each view is skipped
    /// on its own when its window or tip manager is missing, so one absent window does not stop the
    /// others.
    /// </summary>
    private void AddSocialMsg(object obj)
    {
        if (obj == null)
        {
            return;
        }
        HKChatVo item = obj as HKChatVo;
        if (item == null)
        {
            return;
        }
        HKChatWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow, false);
        if (window != null)
        {
            window.contactsUI.AppendMsg(item);
        }

        HKCityMainWindowLayer cityMainWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity, false);
        if (cityMainWindow != null && cityMainWindow.tipManager != null)
        {
            cityMainWindow.tipManager.AppendMsg(item);
        }

        HKTeamListWindow teamListWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTeamListWindow>(HKUIDefine.WindowType.TeamListWindow, false);
        if (teamListWindow != null && teamListWindow.chatTipManager != null)
        {
            teamListWindow.chatTipManager.AppendMsg(item);
        }

        HKUIRiftSceneWin riftSceneWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftSceneWin>(HKUIDefine.WindowType.RiftSceneWin, false);
        if (riftSceneWin != null && riftSceneWin.chatTipManager != null)
        {
            riftSceneWin.chatTipManager.AppendMsg(item);
        }
    }

    /// <summary>
    /// The payload is ignored, and OnLinkManClick calls this with null. The window checks use
    /// Unity's object-to-bool conversion, so a destroyed window counts as absent.
    /// </summary>
    private void RefreshSimpleSocialTipState(object obj)
    {
        HKCityMainWindowLayer cityMainWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity, false);
        if (cityMainWindow)
        {
            cityMainWindow.tipManager.ShowDotTip();
        }

        HKTeamListWindow teamListWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTeamListWindow>(HKUIDefine.WindowType.TeamListWindow, false);
        if (teamListWindow)
        {
            teamListWindow.chatTipManager.ShowDotTip();
        }

        HKUIRiftSceneWin riftSceneWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIRiftSceneWin>(HKUIDefine.WindowType.RiftSceneWin, false);
        if (riftSceneWin)
        {
            riftSceneWin.chatTipManager.ShowDotTip();
        }
    }

    /// <summary>
    /// Places the boss name and HP bar under the hero info window's topOffset anchor. Setting
    /// transform.parent keeps the world position, so the local position and scale are reset
    /// afterwards to put the bar exactly on the anchor at unit scale. Nothing happens unless both
    /// windows exist.
    /// </summary>
    private void OnBossNameHpOpen(object obj)
    {
        GameObject windowObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.BossNameHPWinow, false);
        GameObject heroInfoObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MainHeroInfo, false);
        if (windowObj != null && heroInfoObj != null)
        {
            HKHeroInfoWindow heroInfoWin = heroInfoObj.GetComponent<HKHeroInfoWindow>();
            windowObj.transform.parent = heroInfoWin.topOffset;
            windowObj.transform.localPosition = Vector3.zero;
            windowObj.transform.localScale = Vector3.one;
        }
    }

    /// <summary>
    /// The payload must be an object[] with the module id as a boxed int at index 0 and the show
    /// flag as a bool at index 1, for example { 3, true }. Non-arrays and arrays shorter than two
    /// are ignored, and extra elements are unused.
    /// </summary>
    public void ShowCityMainModuleTip(object obj)
    {
        object[] _param = obj as object[];
        if (_param == null || _param.Length < 2)
        {
            return;
        }
        HKModuleDefine.moduleType module = (HKModuleDefine.moduleType)((int)_param[0]);
        bool show = (bool)_param[1];
        GameObject menuWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MenuWindow, false);
        if (menuWindow != null)
        {
            HKMenuWindow menuManager = menuWindow.GetComponent<HKMenuWindow>();
            menuManager.ShowTip(module, show);
        }
    }

    /// <summary>
    /// Stops the hero's automatic navigation. npcL is cleared before the nav agent is checked, so a
    /// hero without HKNavMeshAgentOfSprite still loses its NPC target but skips the remaining
    /// resets.
    /// </summary>
    public void StopNavigate(object _obj)
    {
        HKHeroL _hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (_hero == null) return;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().npcL = null;
        HKNavMeshAgentOfSprite _navMeshAgentOfSprite = _hero.GetComponent<HKNavMeshAgentOfSprite>();
        if (_navMeshAgentOfSprite == null) return;
        _hero.StopNavTarget();
        // The shared navigation mode goes back to Run and the hero's stored target position is
        // zeroed before NPC enter states are reset.
        HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.m_targetPosition = Vector3.zero;
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().ResetAllNpclEnterState(null);
    }

    //任务奖励窗口显示
    public void OpenTaskAwardWindow(object _obj)
    {
        // An HKTaskObjective payload replaces the remembered finished objective. Any other
        // payload, including null, reuses the stored one, which lets the award window be reopened
        // later for the same objective.
        HKTaskObjective obj = _obj as HKTaskObjective;
        if (obj != null)
        {
            HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_finishTaskObjective = obj;
        }
        HKTaskObjective objective = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_finishTaskObjective;
        GameObject levelUpgrade = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.PlayerLevelUpgrade, false);
        // The award window opens only when the level-up window is missing or hidden and the
        // remembered objective exists and is not yet committed.
        if (levelUpgrade == null || !levelUpgrade.activeSelf)
        {
            if (objective != null && objective.isCommit == false)
            {
                GameObject modelWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskAwardWindow, false);
            }
        }
    }

    public void CloseTaskAwardWindow(object _obj)
    {
        // The JoyPanel ban is lifted first, before either branch runs.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
        if (HKApplicationDefine.UpgradeLevelInTask)
        {
            // When the level rose during the task, only event 1059 is broadcast and the award
            // window is closed; the guide and follow-up windows are left alone.
            getInstance().broadcastEvent(1059, null);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskAwardWindow, true);
        }
        else
        {
            // In this branch the window closes first, then the guide resumes, and then an open
            // task progress window is refreshed before the next view is chosen.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskAwardWindow, true);
            HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Resume();
            GameObject taskProgressObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
            if (taskProgressObj != null && taskProgressObj.activeSelf)
            {
                HKTaskProgressWindow win = taskProgressObj.GetComponent<HKTaskProgressWindow>();
                win.UpdateProgress();
            }
            // While an uncommitted main story task remains, the method stops here and opens
            // nothing more.
            bool havNoCommitMainStoryTask = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().HaveNoCommitTask_Story();
            if (havNoCommitMainStoryTask)
            {
                return;
            }
            // When module-open effects are waiting, every window is closed and JoyPanel is banned
            // again. Because the ban was lifted at the top of the method, in this branch JoyPanel
            // ends up blocked while the main city UI and menu function buttons are shown.
            if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().waitShowEffectList.Count > 0)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(0f);
                GameObject menuWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MenuWindow, false);

                HKMenuWindow win = menuWindow.GetComponent<HKMenuWindow>();
                win.ShowFunctionButton();
            }
            else
            {
                // When the guide flag is on, a constraint guide exists and no model window is
                // open, the method returns and leaves JoyPanel closed. Otherwise JoyPanel opens
                // only if no model window is open.
                Table_TaskNovice constraintGuide = HKSingletonMonoBehaviour<HKTaskNoviceDataManager>.GetInstance().GetFirstConstraintGuide();
                if (HKApplicationDefine.GuideFlag && constraintGuide != null && !HKSingletonMonoBehaviour<HKUIManager>.GetInstance().HasOpenModelWindow())
                {
                    return;
                }
                if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().HasOpenModelWindow())
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
                }
            }
        }
    }

    /// <summary>
    /// The payload is the day as a boxed int, and the month comes from HKSignInDataManager.
    /// reward_item is read as "itemId|count", so "1001|5" gives item 1001 with num 5. An empty or
    /// null reward returns without showing a tip.
    /// </summary>
    public void SignInItemClick(object _obj)
    {
        int _day = (int)_obj;
        Table_SignInModel sign = HKSingletonMonoBehaviour<HKSigninManager>.GetInstance().GetSignInDataByMonthAndDay(HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().month, _day);
        if (String.IsNullOrEmpty(sign.reward_item))
        {
            return;
        }
        string[] rewardItem = sign.reward_item.Split('|');
        HKItemDataBase _itemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(int.Parse(rewardItem[0]));
        if (_itemModel != null)
        {
            // The tip item is built from table data rather than taken from the bag, with postion
            // set to -1 and grade narrowed to a byte.
            HKItemDataL _itemData = new HKItemDataL();
            _itemData.postion = -1;
            _itemData.itemModelId = _itemModel.id;
            _itemData.itemModel = _itemModel;
            _itemData.grade = (byte)_itemModel.grade;
            _itemData.num = Int16.Parse(rewardItem[1]);
            // currTipData keeps the item that the tip is currently showing.
            currTipData = _itemData;
            GameObject modelWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.SignInWindow, false);
            HKSignInWindow win = modelWin.GetComponent<HKSignInWindow>();
            GameObject equipTipWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquIpItemTipsWindow, false);
            GameObject itemTipWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.CommonItemTipsWindow, false);
            // Equipment is shown in the equipment tip window. The common tip window is closed
            // first so that only one tip is open, and the equipment window is closed at the end.
            if (_itemModel.IsEquip())
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CommonItemTipsWindow, true);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.EquIpItemTipsWindow, false);
                HKAudio.Play("Sound_UI_Window_FlyIn", 1f);
                HKEquipItemTipsWindow win1 = equipTipWin.GetComponent<HKEquipItemTipsWindow>();
                win1.setItemData(_itemData);
                // The tip is reparented under the sign-in window's right panel and slides from x =
                // 992 to 0 over tweenDuration_HeroDetailInfo. CloseTipTweenFinished is removed
                // from onFinished, so that callback does not run when this slide-in ends.
                win1.transform.parent = win.right.transform;
                TweenPosition tween = TweenPosition.Begin(win1.gameObject, HKUIDefine.tweenDuration_HeroDetailInfo, new Vector3(0, 0, 0));
                tween.from = new Vector3(992f, 0, 0);
                EventDelegate.Remove(tween.onFinished, CloseTipTweenFinished);

                // Only the left close button is shown for a tip inside the sign-in window.
                win1.closeBtn_left.gameObject.SetActive(true);
                win1.closeBtn_right.gameObject.SetActive(false);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.EquipWindow, true);
            }
            else
            {
                // Other items use the common tip window. Unlike the equipment branch, it is
                // reparented before it is opened, and it also shows its background mask.
                itemTipWin.transform.parent = win.right.transform;
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.CommonItemTipsWindow, false);
                TweenPosition tween = TweenPosition.Begin(itemTipWin.gameObject, HKUIDefine.tweenDuration_HeroDetailInfo, new Vector3(0, 0, 0));
                tween.from = new Vector3(992f, 0, 0);
                EventDelegate.Remove(tween.onFinished, CloseTipTweenFinished);

                CommonItemTipsWindow win1 = itemTipWin.GetComponent<CommonItemTipsWindow>();
                win1.setItemData(_itemData);
                win1.ShowBgMask(true);
            }
        }
    }

    /// <summary>
    /// The resource check runs first. When nine-level download is enabled, the scene is
    /// HKScene_MainCity, the hero is level 9 or higher and IsSceneDownloadSuck returns false,
    /// download validation starts and the guide is skipped. For example, a level 9 hero in the main
    /// city triggers validation, while a level 8 hero falls through.
    /// </summary>
    public void GuideOfConstraint(object _obj)
    {
        if (AssetServerConfig.isOpenNineDownload && "HKScene_MainCity" == HKToolsUtil.GetCurrentSceneNameByRuntime() &&
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level >= 9 && !HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().IsSceneDownloadSuck())
        {
            HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().SceneAssetBundleDownloadValidate();
            return;
        }

        // With the guide flag off the method does nothing. Being outside the city, having a model
        // window open, or having an uncommitted story task each pause the guide and return.
        if (!HKApplicationDefine.GuideFlag) return;
        if (!HKApplicationEvent.InCity())
        {
            HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Pause();
            return;
        }
        if (HKSingletonMonoBehaviour<HKUIManager>.GetInstance().HasOpenModelWindow())
        {
            HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Pause();
            return;
        }
        bool havNoCommitMainStoryTask = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().HaveNoCommitTask_Story();
        if (havNoCommitMainStoryTask)
        {
            HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Pause();
            return;
        }
        // The payload is unboxed as a bool. true starts the UI guide for the first constraint
        // guide when one exists and does nothing otherwise; false pauses the guide.
        bool enableGuide = (bool)_obj;
        if (enableGuide)
        {
            Table_TaskNovice tmpNovice = HKSingletonMonoBehaviour<HKTaskNoviceDataManager>.GetInstance().GetFirstConstraintGuide();
            if (tmpNovice != null)
            {
                HKSingletonMonoBehaviour<HKTaskNoviceDataManager>.GetInstance().WantGuideTaskNovice(tmpNovice.id);
                HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().StartGuide(HKGuideDefine.guideType.UI);
            }
        }
        else
        {
            HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Pause();
        }

    }

    /// <summary>
    /// The payload is a currency or attribute type as a boxed int. The checks are separate ifs, so
    /// one type can refresh several views; Coin, for example, refreshes the shop, the guild altar,
    /// the skill layers and the city main coin display.
    /// </summary>
    public void OnMoneyChange(object _obj)
    {
        GameObject window;
        int currencyType = (int)_obj;
        if (currencyType == (int)RoleAttributeDefine.AttributeType.GuildDonation)
        {
            window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildShopWindow, false);
            if (null != window && window.activeInHierarchy)
            {
                HKGuildShopWindow win = window.GetComponent<HKGuildShopWindow>();
                win.OnGuildDonationChange();
            }

            // The guild altar is refreshed for donation changes here and again for the three
            // currencies below. Windows are refreshed only when they are active in the hierarchy.
            window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildAltarWindow, false);
            if (null != window && window.activeInHierarchy)
            {
                HKGuildAltarWindow win = window.GetComponent<HKGuildAltarWindow>();
                win.OnPropertyDefineChange();
            }
        }


        if (currencyType == (int)RoleAttributeDefine.AttributeType.Dimondes ||
            currencyType == (int)RoleAttributeDefine.AttributeType.Coin ||
            currencyType == (int)RoleAttributeDefine.AttributeType.MagicStone)
        {
            window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ShopWindow, false);
            if (null != window && window.activeInHierarchy)
            {
                HKShopWindow win = window.GetComponent<HKShopWindow>();
                win.OnMoneyChange();
            }

            window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildAltarWindow, false);
            if (null != window && window.activeInHierarchy)
            {
                HKGuildAltarWindow win = window.GetComponent<HKGuildAltarWindow>();
                win.OnPropertyDefineChange();
            }
        }

        // The skill window is checked with activeSelf, and inside it only the layers that are
        // currently active are rebuilt. The passive layer reloads its items before it refreshes.
        if (currencyType == (int)RoleAttributeDefine.AttributeType.Coin || currencyType == (int)RoleAttributeDefine.AttributeType.SpellPassivePoint)
        {
            GameObject skillWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.SkillWindow, false);
            if (skillWin != null && skillWin.activeSelf)
            {
                HKSkillLayerWindowManager win = skillWin.GetComponent<HKSkillLayerWindowManager>();
                if (win.m_PassiveLayer.activeSelf)
                {
                    win.m_PassiveLayer.GetComponent<HKSpellPassiveLayer>().InitWithPassiveItem();
                    win.m_PassiveLayer.GetComponent<HKSpellPassiveLayer>().RefreshSpellPassive();
                }
                if (win.m_SpellLayer.activeSelf)
                {
                    win.m_SpellLayer.GetComponent<HKSpellLayer>().CreateSkillItems();
                }
            }
        }
        if (currencyType == (int)RoleAttributeDefine.AttributeType.Coin)
        {
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CoinChange();
        }

        // pvpScore is taken from HKMoneyDefine.CurrencyType, while the other checks use
        // RoleAttributeDefine.AttributeType, so values from both enums are compared in the same
        // int space.
        if (currencyType == (int)HKMoneyDefine.CurrencyType.pvpScore)
        {
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckForPVPVigor();

        }

        // FriendShip changes refresh only the arena shop window, and only when it is active in the
        // hierarchy.
        if (currencyType == (int)RoleAttributeDefine.AttributeType.FriendShip)
        {
            window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.JingJiChangShopWindow, false);
            if (null != window && window.activeInHierarchy)
            {
                HKJingJiChangShopWindow win = window.GetComponent<HKJingJiChangShopWindow>();
                win.OnMoneyChange();
            }
        }
    }
}
