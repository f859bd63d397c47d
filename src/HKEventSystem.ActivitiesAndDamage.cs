/*
 * Event handlers that take one untyped payload, cast it to the shape they expect (an object array,
 * boxed int, string, Vector3 or int array), and then fetch, open, refresh or close UI windows
 * through the HKUIManager singleton or send server requests through HKRequestManager. A payload of
 * the wrong shape makes the cast or unboxing throw. The path-find handlers share one window and
 * its stored target point: SetFindPoint opens the window and sets the point,
 * ChangeFindPointWinActive clears it and ties the window to the hero's fight callbacks,
 * OpenPathFindWin reopens it only while a point is set, and ClosePathFindWinClearData clears and
 * closes it. The two reward handlers play an effect at once and then build an item list after a
 * 0.5 s delay. JoinActive sends an activity entry to its target window through gates, early
 * returns and reopen bookkeeping.
 */
using HKClient;
using HKProtocolNet.PB;
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class HKEventSystem
{
    /// <summary>
    /// Ignores its payload. It acts only in the dungeon scene, and it opens the progress window if
    /// it exists but is inactive, so that RefreshProgress updates a visible bar.
    /// </summary>
    public void DungeonAttackProgress(object _obj)
    {
        string currentSceneName = HKToolsUtil.GetCurrentSceneNameByRuntime();

        // An exact string comparison, so any other scene name, even one that contains this one,
        // only logs and returns.
        if (currentSceneName != "HKScene_Dungeon")
        {
            HKDebug.LogMagenta("不在地牢场景中，试图刷新地牢攻打进度显示条，跟李明报bug");
            return;
        }

        GameObject windowObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonAttackProgressWindow, true);

        if (windowObj != null)
        {
            if (!windowObj.activeSelf)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DungeonAttackProgressWindow, false);
            }
            // The component lookup uses the same GameObject that GetWindow returned, whether or
            // not OpenWindow was just called on it.
            HKDungeonAttackProgressWindow windowComp = windowObj.GetComponent<HKDungeonAttackProgressWindow>();
            windowComp.RefreshProgress();
        }
    }

    public void InjuredDam(object _obj)
    {
        // The payload is object[] { HKSpriteData, int }. The direct cast and the unboxing throw if
        // the array or index 1 has another type, while the 'as' cast leaves data null, which then
        // fails at data.id.
        object[] temp = (object[])_obj;
        HKSpriteData data = temp[0] as HKSpriteData;
        int attact = (int)temp[1];
        if (data.id == 10000)
        {

            // The drop-blood request is sent only while hp, cast to int, is above zero, but the
            // warning tip below is sent on every hit to this sprite, including when hp is already
            // zero.
            if ((int)data.hp > 0)
            {
                HKRequestManager.getInstance().sendShenfuDropBlood();
            }
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Seal stones is getting attack, please protect your seal stones.");
        }
    }

    public void RobotInJureDam(object _obj)
    {
        //测试捕杀，机器人掉血
        object[] temp = (object[])_obj;
        // The payload is object[] { HKSpriteL, int damage, int attacker id }. A direct cast lets
        // null through, which the next check catches, but another type at index 0 throws.
        HKSpriteL hKSpriteL = (HKSpriteL)temp[0];
        if (null == hKSpriteL)
        {
            return;
        }
        int data_id = hKSpriteL.Data.id;
        int damage = (int)temp[1];
        int attector = (int)temp[2];

        // All further checks run only when the local role is the hunt-kill host.
        if (HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsHuntKillHostRole())
        {
            // A robot sprite is checked by its own data id. For an HKMonster_1450 the check uses
            // its parentId instead, so that monster counts through the sprite it belongs to.
            if (hKSpriteL is HKRobotJuredDam)
            {
                bool isHuntKillIsRobot = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsHuntKillRobotById(hKSpriteL.Data.id);
                if (!isHuntKillIsRobot)
                {
                    return;
                }

            }
            else if (hKSpriteL is HKMonster_1450)
            {
                damage = 3012;
                HKMonster_1450 HKMonster_1450 = (HKMonster_1450)hKSpriteL;
                data_id = HKMonster_1450.parentId;
                bool isHuntKillIsRobot = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsHuntKillRobotById(data_id);
                if (!isHuntKillIsRobot)
                {
                    return;
                }
            }
            else
            {
                return;
            }

            // The attacker id from index 2 must also be a registered hunt-kill robot.
            bool huntKill = HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().IsHuntKillRobotById(attector);
            if (!huntKill)
            {
                return;
            }
        }
    }

    /// <summary>
    /// The payload is object[] { dead sprite, reviving sprite }. The handler does nothing for the
    /// local hero's own sprite or for a teammate whose rebirth count is zero or less. Otherwise it
    /// enlarges the dead sprite's hub icon and makes it clickable.
    /// </summary>
    public void OpenHeroTrigger(object obj)
    {
        HKDebug.Log("打开hero碰撞面板");
        if (obj == null)
        {
            return;
        }


        object[] tempObj = (object[])obj;
        HKSpriteL deadSprite = tempObj[0] as HKSpriteL;
        HKSpriteL reviveSpritel = tempObj[1] as HKSpriteL;
        // This dereferences deadSprite without a null check, so a non-HKSpriteL at index 0 throws
        // here.
        if (deadSprite.Data.id == HKSpriteManager.heroId)
        {
            return;
        }
        // The test is <= 0, so a count of exactly zero also keeps the icon from being activated.
        if (HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().GetTeamRebornNum(deadSprite.Data.id) <= 0)
        {//复活次数小于0,不允许激活hub点击
            return;
        }
        //设置hubicon为点击状态
        deadSprite.ui.HubIcon.ToLarge(1.5f);
        // The lambda captures both sprites from this event, so a later click registers exactly
        // this dead/reviver pair with the guild boss manager and plays the selection sound.
        deadSprite.ui.HubIcon.AddEvent(() =>
        {
            HKSingletonMonoBehaviour<HKGuildBossManager>.GetInstance().AddRevieSprite(deadSprite, reviveSpritel);
            HKAudioCommon.playSelected();
        });
    }

    /// <summary>
    /// Reverses OpenHeroTrigger for the same payload shape: the icon goes back to normal scale, its
    /// click handler is removed and the dead sprite's revive registration is cleared. The selection
    /// sound plays on close as well.
    /// </summary>
    public void closeHeroTrigger(object obj)
    {
        HKDebug.Log("关闭hero碰撞面板");
        if (obj == null)
        {
            return;
        }
        object[] tempObj = (object[])obj;
        HKSpriteL deadSprite = tempObj[0] as HKSpriteL;
        HKSpriteL reviveSpritel = tempObj[1] as HKSpriteL;
        //设置hubicon为普通状态
        deadSprite.ui.HubIcon.ToNormal();

        deadSprite.ui.HubIcon.RemoveEvent();
        HKSingletonMonoBehaviour<HKGuildBossManager>.GetInstance().ClearRevieSprite(deadSprite);
        HKAudioCommon.playSelected();

    }

    /// <summary>
    /// 副本复活超过次数，请求返回城镇
    /// </summary>
    /// <param name="_obj"></param>
    public void reqinstanceGoCity(object _obj)
    {
        HKDebug.Log("申请返回城市", "y");
        // A null payload becomes window type -1. Otherwise the payload is unboxed as int, so
        // payload 5 is passed on as (WindowType)5.
        HKUIDefine.WindowType windowType = (HKUIDefine.WindowType)((_obj == null) ? -1 : (int)_obj);
        // The static HKHeroL.enterInstancePos is sent with the request alongside the window type.
        HKRequestManager.getInstance().reqinstanceGoCity(HKHeroL.enterInstancePos, windowType);
    }
    /// <summary>
    /// 给下一关策划路线
    /// </summary>
    /// <param name="_obj"></param>
    public void AddZoneGuide(object _obj)
    {
        // The payload is object[] { HKSpriteL target, int arrow type }. The target's LocalId and
        // transform go to the zone guide window with the arrow type cast from the int.
        object[] obj = (object[])_obj;
        HKSpriteL target = obj[0] as HKSpriteL;
        HKUIZoneGuideWindow.RadarArrowType type = (HKUIZoneGuideWindow.RadarArrowType)((int)obj[1]);
        // If the guide window or its component is missing, nothing is added and nothing is kept
        // for later.
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ZoneGuideWindow, false);
        if (win != null)
        {
            HKUIZoneGuideWindow zoneObject = win.GetComponent<HKUIZoneGuideWindow>();
            if (zoneObject != null)
            {
                zoneObject.Add(target.LocalId, target.HKTransform, type);
            }
        }
    }
    /// <summary>
    /// 移除下一关策划
    /// </summary>
    /// <param name="_obj"></param>
    public void RemoveZoneGuide(object _obj)
    {
        // The payload must be a string; a direct cast throws on any other type. It is passed
        // unchanged to the window's Remove.
        string target = (string)_obj;
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ZoneGuideWindow, false);
        if (win != null)
        {
            HKUIZoneGuideWindow zoneObject = win.GetComponent<HKUIZoneGuideWindow>();
            if (zoneObject != null)
            {
                zoneObject.Remove(target);
            }
        }
    }
    public void PlayerHpChange(object obj)
    {
    }

    /// <summary>
    /// 更新一键跳转按钮（主要for 跨服战boss场景回到主城后，刷新一键跳转是否显示）
    /// </summary>
    /// <param name="obj"></param>
    public void UpdateTaskButtonState(object obj)
    {
        // The task buttons are refreshed only when the main city window is active in the
        // hierarchy. The typed GetWindow call fetches the same window as its component.
        GameObject _mainWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MainCity, false);
        if (_mainWin != null && _mainWin.activeInHierarchy)
        {
            HKCityMainWindowLayer _cityWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity, false);
            if (_cityWin != null)
                _cityWin.UpdateTaskButtonsState();
        }
    }


    /// <summary>
    /// 设置要寻路的终点
    /// </summary>
    /// <param name="obj"></param>
    public void SetFindPoint(object obj)
    {
        // Unboxing throws unless the payload is a boxed Vector3.
        Vector3 tempTargetPoint = (Vector3)obj;

        //window
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.PathFindWindow, false);
        // The window is reopened when it is missing or inactive in the hierarchy. The result of
        // OpenWindow is used without a null check before SetFindPoint.
        if (window == null || !window.activeInHierarchy)
        {
            window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PathFindWindow, false);
        }
        window.GetComponent<HKPathFindWindow>().SetFindPoint(tempTargetPoint);
    }

    public void ChangeFindPointWinActive(object obj)
    {
        GameObject FindPointWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.PathFindWindow, false);
        if (FindPointWin == null)
        {
            return;
        }
        // The stored point is cleared before the fight hooks are set up. The window itself stays
        // open.
        FindPointWin.GetComponent<HKPathFindWindow>().ClearPoint();
        HKHeroL tempHero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (tempHero == null)
        {
            return;
        }
        // Each handler is removed before it is added, so repeated calls leave one subscription of
        // each instead of stacking duplicates. Entering a fight then closes the window and leaving
        // a fight broadcasts event 1132.
        tempHero.Behavior.Hatred.RemoveEnterFightEvent(HidePathFindWindow);
        tempHero.Behavior.Hatred.RemoveExsitFightEvent(ShowPathFindWindow);
        tempHero.Behavior.Hatred.AddEnterFightEvent(HidePathFindWindow);
        tempHero.Behavior.Hatred.AddExsitFightEvent(ShowPathFindWindow);
    }
    private void ShowPathFindWindow()
    {
        // The window is not opened here directly. Event 1132 is sent back through this event
        // system with no payload.
        getInstance().broadcastEvent(1132, null);
    }
    private void HidePathFindWindow()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PathFindWindow, true);
    }
    public void ClosePathFindWinClearData(object obj)
    {
        GameObject normalWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.PathFindWindow, false);
        if (normalWindow == null)
        {
            return;
        }
        // The point is cleared before the close, so a later OpenPathFindWin finds no target and
        // does not reopen. If the window was never created, both steps are skipped.
        normalWindow.GetComponent<HKPathFindWindow>().ClearPoint();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PathFindWindow, true);
    }
    public void OpenPathFindWin(object obj)
    {
        // Unlike the dungeon check, this is a substring match, so any scene whose name contains
        // "HKInstance" passes.
        if (!HKToolsUtil.GetCurrentSceneNameByRuntime().Contains("HKInstance"))
        {
            return;
        }

        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.PathFindWindow, false);
        if (window == null)
        {
            return;
        }

        // Vector3.zero is treated as "no target set", so a real target at the world origin would
        // never reopen the window.
        if (window.GetComponent<HKPathFindWindow>().findPoint == Vector3.zero)
        {
            return;
        }

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PathFindWindow, false);
    }

    /// <summary>
    /// 活跃度宝箱领取奖励
    /// </summary>
    /// <param name="_object"></param>
    public void LiveNesGetReward(object _object)
    {
        // The payload is the box id as a boxed int. The effect on the box item plays only if the
        // item is in the window's dictionary, but the delayed popup is scheduled either way.
        int tempBoxRewardId = (int)_object;
        GameObject tempGameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.LiveNessWindow, false);
        if (tempGameObject == null || !tempGameObject.activeSelf)
        {
            return;
        }
        HKLiveNessWindow tempLiveNessWindow = tempGameObject.GetComponent<HKLiveNessWindow>();
        if (tempLiveNessWindow == null)
        {
            return;
        }
        HKBoxRewardItem tempRewardItem;
        if (tempLiveNessWindow.m_liveNessRewardItemDic.TryGetValue(tempBoxRewardId, out tempRewardItem))
        {
            tempRewardItem.ShowRewardEffect();
        }
        // After 0.5 s the captured window is checked again. If the player closed it during the
        // delay, no item popup appears.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, () =>
        {
            if (tempGameObject.activeSelf)
            {
                LiveNessBoxModel tempLiveNessBoxModel = HKSingletonMonoBehaviour<HKLiveNessBoxDataManager>.GetInstance().GetLiveNessBoxModel(tempBoxRewardId);
                List<KeyValuePair<int, int>> tempItemInfoList = tempLiveNessBoxModel.rewardItemList;
                List<HKItemDataL> itemList = new List<HKItemDataL>();
                for (int i = 0; i < tempItemInfoList.Count; i++)
                {
                    HKItemDataL itemData = new HKItemDataL();
                    KeyValuePair<int, int> itemInfo = tempItemInfoList[i];
                    // Reward entries whose item id has no item data are logged and skipped. For
                    // example, a list [(101,3),(999,1)] with 999 unknown shows only item 101 with
                    // count 3.
                    HKItemDataBase modelData = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(itemInfo.Key);
                    if (modelData == null)
                    {
                        HKDebug.Error("礼包下发了找不到的物品：" + itemInfo.Key);
                        continue;
                    }
                    itemData.itemModel = modelData;
                    itemData.itemModelId = itemInfo.Key;
                    // num is a short. Under the default unchecked context a count above 32767
                    // wraps, so 40000 becomes -25536.
                    itemData.num = (short)itemInfo.Value;
                    itemList.Add(itemData);
                }
                HKGetItemWindow _HKUIItem = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, false);
                _HKUIItem.SetItems(itemList);
            }

        });
    }

    /// <summary>
    /// 宝箱领取奖励
    /// </summary>
    /// <param name="_object"></param>
    public void StarBoxGetReward(object _object)
    {
        // Same flow as LiveNesGetReward, but for a chapter star box on the world map: the reward
        // item comes from the chapter window and the item list from the star-box data manager.
        int tempBoxRewardId = (int)_object;
        GameObject tempGameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, false);
        if (tempGameObject == null || !tempGameObject.activeSelf)
        {
            return;
        }
        HKWorldWindowManager tempWorldWindowManager = tempGameObject.GetComponent<HKWorldWindowManager>();
        if (tempWorldWindowManager == null)
        {
            return;
        }
        HKChapterWindowManager tempChapterWindowManager = tempWorldWindowManager.m_chapterWindowManager;
        // Unlike the liveness case, the lookup returns null for an unknown id, and that null only
        // skips the effect.
        HKBoxRewardItem tempRewardItem = tempChapterWindowManager.GetRewardItemById(tempBoxRewardId);
        if (tempRewardItem != null)
        {
            tempRewardItem.ShowRewardEffect();
        }
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, () =>
        {
            if (tempGameObject.activeSelf)
            {
                InstanceStarsBox tempInstanceStarsBox = HKSingletonMonoBehaviour<HKInstanceStarBoxDataManager>.GetInstance().GetStarsBoxById(tempBoxRewardId);
                List<KeyValuePair<int, int>> tempItemInfoList = tempInstanceStarsBox.rewardItemList;
                List<HKItemDataL> itemList = new List<HKItemDataL>();
                for (int i = 0; i < tempItemInfoList.Count; i++)
                {
                    HKItemDataL itemData = new HKItemDataL();
                    KeyValuePair<int, int> itemInfo = tempItemInfoList[i];
                    HKItemDataBase modelData = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(itemInfo.Key);
                    if (modelData == null)
                    {
                        HKDebug.Error("礼包下发了找不到的物品：" + itemInfo.Key);
                        continue;
                    }
                    itemData.itemModel = modelData;
                    itemData.itemModelId = itemInfo.Key;
                    itemData.num = (short)itemInfo.Value;
                    itemList.Add(itemData);
                }
                HKGetItemWindow _HKUIItem = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, false);
                _HKUIItem.SetItems(itemList);
            }

        });
    }

    public void ChangeShiLianFightMercen(object obj)
    {
        // Returns unless the mercenary set-go-fight window is open. Otherwise its SetData reloads
        // what it shows.
        if (!HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.MercenSetGoFight))
        {
            return;
        }
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenSetGoFight, true);
        if (window != null || window.activeInHierarchy)
        {
            HKMercenSetGoFightWindow mercenFightWindow = window.GetComponent<HKMercenSetGoFightWindow>();
            mercenFightWindow.SetData();
        }

    }

    /// <summary>
    /// 魔法水晶不足通知的二级回调
    /// </summary>
    /// <param name="obj"></param>
    public void DiamondMissing(object obj)
    {
        // Ignores its payload and opens the recharge confirmation, with DiamondMissingCallBack as
        // the confirm callback.
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openRechargeConfirmUI(DiamondMissingCallBack);
    }

    /// <summary>
    /// 显示功能详情
    /// </summary>
    /// <param name="obj"></param>
    public void ShowFunctionDetailsItem(object obj)
    {
        // The payload is the clicked HKMoreStrongMenuItem. Nothing happens unless the MoreStrong
        // window is active.
        GameObject detailsWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MoreStrong, true);
        if (!detailsWin.activeSelf) { return; }
        HKMoreStrongWindow mainWin = detailsWin.GetComponent<HKMoreStrongWindow>();
        HKMoreStrongMenuDetailsLayer detailsLayer = mainWin.m_rightLayer.GetComponent<HKMoreStrongMenuDetailsLayer>();
        HKMoreStrongMenuItem item = obj as HKMoreStrongMenuItem;
        HKMoreStrongChildMenuItem selectSubItem = item.GetSelectChildMenuItem();
        // The details layer shows the selected child item's function type if a child is selected,
        // and the parent item's type otherwise.
        if (selectSubItem == null)
        {
            detailsLayer.InitWithLayer(item.m_guideFunctionModel.type);
        }
        else
        {
            detailsLayer.InitWithLayer(selectSubItem.m_guideFunctionModel.type);
        }

        HKMoreStrongMenuLayer LeftLayer = mainWin.m_leftLayer.GetComponent<HKMoreStrongMenuLayer>();
        if (item.m_selectFalg)
        {
            UISprite mySelectFlag = LeftLayer.m_selectFlagSprite;
            mySelectFlag.gameObject.SetActive(true);
            // In Unity, assigning transform.parent keeps the world position, so the local scale
            // and position are reset next to snap the flag onto the item's origin at unit scale.
            mySelectFlag.transform.parent = item.transform;
            mySelectFlag.transform.localScale = Vector3.one;
            mySelectFlag.transform.localPosition = Vector3.zero;
            item.m_grid.gameObject.SetActive(true);
            // A selected item shows the flag and expands its child grid, and the left layer
            // updates its other items. An unselected item only collapses its grid.
            LeftLayer.ResetSelectState(item);
        }
        else
        {
            item.m_grid.gameObject.SetActive(false);
        }

        // The table is repositioned last, because the grid visibility change above alters the item
        // heights.
        LeftLayer.m_table.Reposition();

    }

    public void JoinActive(object obj)
    {
        // The payload is int[] { activity type, target window type, required count, activity id }.
        // Type 1 makes the guild activity window the menu to close or reopen. Any other type,
        // including -1, uses the liveness window.
        int[] _paradata = obj as int[];
        int _activeType = _paradata[0];
        int _windowType = _paradata[1];
        int _requireNum = _paradata[2];
        int _activeId = _paradata[3];
        HKUIDefine.WindowType _uiWindowType = (HKUIDefine.WindowType)_windowType;

        List<HKUIDefine.WindowType> _collectWindow = new List<HKUIDefine.WindowType>();
        HKUIDefine.WindowType menuWindowType = _activeType == 1 ? HKUIDefine.WindowType.GuildActiveWindow : HKUIDefine.WindowType.LiveNessWindow;
        GuideFunctionDetailsModel _tempMode = null;
        // Type -1 looks up a guide function entry. If that entry has a position, the handler
        // closes the menu and navigates the hero there (8f is the second argument), provided the
        // bathHolyLightActivity flag is set.
        if (_activeType == -1)
        {
            //from引导过来的
            _tempMode = HKSingletonMonoBehaviour<HKGuideFunctionDetailsDataManager>.GetInstance().GetGuideFunctionDetailById(_activeId);
            if (_tempMode != null && !string.IsNullOrEmpty(_tempMode.position))
            {
                if (!HKApplicationEvent.bathHolyLightActivity)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Event locked");
                    return;
                }

                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(menuWindowType, true);

                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.NavToTargetPosition(_tempMode.positionVector3, 8f);
                return;
            }
        }
        else
        {
            LiveNessModel _tempLiveMode = HKSingletonMonoBehaviour<HKLiveNessDataManager>.GetInstance().GetLiveNessModelById(_activeId);
            // For any type other than -1, liveness activity 12 only shows a tip and stops.
            if (_tempLiveMode != null && _tempLiveMode.id == 12)
            {
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Select player in main city or other interface to start matching");
                    return;
                }
            }

        }
        // A window type of 0 or less opens no window. The reopen and required-count steps below
        // still run.
        bool isOpenWindow = _windowType > 0 ? true : false;
        bool isAddReopen = true;
        // Some cases return early: dungeon, city, recharge, a locked epic mode and having no
        // guild. Others clear isAddReopen so the menu is not registered to come back.
        switch (_uiWindowType)
        {
            case HKUIDefine.WindowType.DungeonWindow:

                //判断是否开启了地牢
                bool dungeonIsOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Dungeon);
                if (!dungeonIsOpen)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.ModelOpenTip("Dungeon"));
                    return;
                }

                HKDungeonData tempData = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself;
                // The dungeon case broadcasts event 1048 only when the player's own dungeon level
                // is above zero. It returns either way, so this method never opens a dungeon
                // window itself.
                if (tempData != null && tempData.m_HKDungeonBaseData.m_dungeonLevel > 0)
                {
                    getInstance().broadcastEvent(1048, null);
                }
                return;

            case HKUIDefine.WindowType.BranchInstanceWindow:
                isAddReopen = false;
                break;

            case HKUIDefine.WindowType.QueromitCityWindow:
                // The city and recharge cases only send their info request and close the menu. No
                // window is opened at this point.
                HKRequestManager.getInstance().reqQueRomitCityInfo();
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(menuWindowType, false);
                return;
            case HKUIDefine.WindowType.RechargeMenuWindow:
                HKRequestManager.getInstance().reqRechargeInfo();
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(menuWindowType, false);
                return;
            case HKUIDefine.WindowType.LadderWindow:
                isAddReopen = false; break;

            case HKUIDefine.WindowType.JingJiChang1V1MathWindow:
                isAddReopen = false; break;

            case HKUIDefine.WindowType.HuntKillWindow:
                isAddReopen = false; break;

            case HKUIDefine.WindowType.WorldMap:
                // Epic mode has two gates: the module must be open, which tips the unlock level
                // from the module table when known, and at least one hard chapter must be
                // unlocked.
                bool hardIsOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.InstacenHard_Open);
                if (!hardIsOpen)
                {
                    Table_ModuleOpenModel tempModuleOpen = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.InstacenHard_Open);
                    if (tempModuleOpen != null)
                    {
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Grade too low，reach Grade {0}to unlock Epic mode", tempModuleOpen.unlock_level));
                    }
                    return;
                }

                if (!HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().HaveUnlockHard())
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("No epic stage unlocked");
                    return;
                }
                else
                {
                    // CurrentChapterId is set to the newest unlocked hard chapter. The later
                    // WorldMap branch passes this value to ShowChapterInfo, so both places show
                    // the same chapter.
                    HKApplicationDefine.CurrentChapterId = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().NewestUnlockDifficultChapterId();
                    GameObject tempWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
                    if (tempWindow != null)
                    {
                        HKChapterWindowManager _HKChapterWindowManager = tempWindow.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
                        if (_HKChapterWindowManager != null)
                        {
                            _HKChapterWindowManager.SelectDifficulty(true);
                        }
                    }
                }
                break;

            case HKUIDefine.WindowType.TaskListWindow:
                //特殊处理
                isAddReopen = false; break;
            case HKUIDefine.WindowType.GuildTeamWindow:
                // Each of the three guild cases requires a guild id above zero and sets the same
                // follow-up window, JingJiChangWindow, in HKGuildNetData.
                int currentGuildId = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId;
                if (currentGuildId <= 0)
                {
                    //没有公会
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You don't have guild.");
                    return;
                }
                //标记要打开的下一级窗口
                HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().openFirstLevelGuildWinForWin = HKUIDefine.WindowType.JingJiChangWindow;
                isAddReopen = false;
                break;

            case HKUIDefine.WindowType.GuildAltarWindow:
                int currentGuildId2 = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId;
                if (currentGuildId2 <= 0)
                {
                    //没有公会
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You don't have guild.");
                    return;
                }

                //标记要打开的下一级窗口
                HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().openFirstLevelGuildWinForWin = HKUIDefine.WindowType.JingJiChangWindow;
                isAddReopen = false;
                break;

            case HKUIDefine.WindowType.GuildShopWindow:
                int currentGuildId3 = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId;
                if (currentGuildId3 <= 0)
                {
                    //没有公会
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You don't have guild.");
                    return;
                }


                //标记要打开的下一级窗口
                HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().openFirstLevelGuildWinForWin = HKUIDefine.WindowType.JingJiChangWindow;
                isAddReopen = false;
                break;
        }

        if (isAddReopen)
        {
            // If no case cleared isAddReopen, the menu window type is collected here and
            // registered at the end as the reopen entry for the target window type.
            _collectWindow.Add(menuWindowType);
        }
        if (isOpenWindow)
        {
            // The menu is closed before the target opens. The WorldMap and TaskList branches use
            // the returned window without a null check.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(menuWindowType, false);
            GameObject tempWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow((HKUIDefine.WindowType)_windowType, false);
            switch ((HKUIDefine.WindowType)_windowType)
            {
                case HKUIDefine.WindowType.WorldMap:
                    HKWorldWindowManager tempWorldWindowManager = tempWindow.GetComponent<HKWorldWindowManager>();
                    tempWorldWindowManager.ShowChapterInfo(HKApplicationDefine.CurrentChapterId, 0f);
                    break;
                case HKUIDefine.WindowType.TaskListWindow:
                    HKTaskListWindow tempHKTaskListWindow = tempWindow.GetComponent<HKTaskListWindow>();
                    GameObject tempTabObject = null;
                    // _tempMode is non-null only for type -1 entries without a position, because
                    // entries with a position return earlier. A layer_menu_id outside 1 to 3
                    // passes a null tab to OnTabClick.
                    if (_tempMode != null)
                    {
                        if (_tempMode.layer_menu_id == 1)
                        {
                            tempTabObject = tempHKTaskListWindow.mainTaskBtn;
                        }
                        else if (_tempMode.layer_menu_id == 2)
                        {
                            tempTabObject = tempHKTaskListWindow.branchTaskBtn;
                        }
                        else if (_tempMode.layer_menu_id == 3)
                        {
                            tempTabObject = tempHKTaskListWindow.everyDayTaskBtn;
                        }
                        tempHKTaskListWindow.OnTabClick(tempTabObject);
                    }
                    break;
                default:
                    break;
            }
        }

        if (_collectWindow.Count > 0)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(_uiWindowType, _collectWindow, false);
        }
        // When a count is required, the menu closes and event 1093 is sent with { count, 4 } for
        // type 1 or { count, 5 } otherwise. For example, type 1 with count 3 sends { 3, 4 } and
        // also stores liveness model _activeId as the current join.
        if (_requireNum > 0)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(menuWindowType, true);
            if(_activeType == 1)
            {
                HKSingletonMonoBehaviour<HKLiveNessNetData>.GetInstance().m_currentJoinLiveNessModel = HKSingletonMonoBehaviour<HKLiveNessDataManager>.GetInstance().GetLiveNessModelById(_activeId);
            }
            int _tempActiveType = _activeType == 1 ? 4 : 5;
            int[] _para = new int[] { _requireNum, _tempActiveType };
            getInstance().broadcastEvent(1093, _para);
        }
    }

    /// <summary>
    /// 显示大关指定大章
    /// </summary>
    /// <param name="_object"></param>
    public void ShowTitleByChapterId(object _object)
    {
        // Acts only while the world map is active and has its manager. Otherwise the request is
        // dropped.
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, false);
        if (window == null || !window.activeSelf)
        {
            return;
        }
        HKWorldWindowManager tempWorldWindowManager = window.GetComponent<HKWorldWindowManager>();
        if (tempWorldWindowManager == null)
        {
            return;
        }
        HKChapterWindowManager tempChapterWindowManager = tempWorldWindowManager.m_chapterWindowManager;
        HKTitleItemInstance tempTitleItemInstance = tempChapterWindowManager.m_titleItemInstanceObject.GetComponent<HKTitleItemInstance>();
        if (_object == null)
        {
            tempTitleItemInstance.SetData(0);//如果为null，就显示当前选择的大章
        }
        else
        {
            // A non-null payload must be a boxed int chapter id.
            int tempChapterId = (int)_object;
            tempTitleItemInstance.SetData(tempChapterId);
        }
    }

    /// <summary>
    /// 点击打开lin魂奖励面板
    /// </summary>
    /// <param name="_object"></param>
    public void ShowLinHunRewardLayer(object _object)
    {
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, false);
        if (window == null || !window.activeSelf)
        {
            return;
        }
        HKWorldWindowManager tempWorldWindowManager = window.GetComponent<HKWorldWindowManager>();
        if (tempWorldWindowManager == null)
        {
            return;
        }
        HKChapterWindowManager tempChapterWindowManager = tempWorldWindowManager.m_chapterWindowManager;
        // The reward layer is activated before its component is checked, so it becomes visible
        // even when HKInstanceLinHunReward is missing.
        tempChapterWindowManager.m_linhunRewardLayerObject.SetActive(true);
        HKInstanceLinHunReward tempInstanceLinHunReward = tempChapterWindowManager.m_linhunRewardLayerObject.GetComponent<HKInstanceLinHunReward>();
        if (tempInstanceLinHunReward != null)
        {
            // When the state is 1, an unlock request for the chapter's last instance is sent and
            // the layer is then refreshed. When it is 0, the layer is only refreshed. Any other
            // value leaves the layer shown but not refreshed.
            int tempState = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetChapterUnlockLinHun(tempChapterWindowManager.m_chapterId);
            if (tempState == 1)
            {
                int tempLastInstanceId = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().LastInstanceIdOfChapter(tempChapterWindowManager.m_chapterId);
                HKRequestManager.getInstance().UnlockLinHun(tempLastInstanceId);
            }
            if (tempState == 0 || tempState == 1)
            {
                tempInstanceLinHunReward.RefreshLayer(tempChapterWindowManager.m_chapterId);
            }
        }
    }

    public void CloseWindowByItemFormWindow(object _object)
    {
        // The payload is a boxed int window type. A window type other than the world map is simply
        // closed.
        HKUIDefine.WindowType tempWindowType = (HKUIDefine.WindowType)((int)_object);
        if (tempWindowType != HKUIDefine.WindowType.WorldMap)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(tempWindowType, false);
        }
        else
        {
            // The world map path does nothing unless the map is active with its manager.
            GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, false);
            if (window == null || !window.activeSelf)
            {
                return;
            }
            HKWorldWindowManager tempWorldWindowManager = window.GetComponent<HKWorldWindowManager>();
            if (tempWorldWindowManager == null)
            {
                return;
            }
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WorldMap, false);
            GameObject _quickTeamWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, false);
            if (_quickTeamWindow != null)
            {
                HKIntanceDescribe tempDesc = _quickTeamWindow.GetComponent<HKIntanceDescribe>();
                // If the quick-attack layer is showing, the describe window first switches to its
                // mercenary enter layer and is then closed.
                if (tempDesc.m_quickAttackLayer.gameObject.activeSelf)
                {
                    tempDesc.OpenEnterInstanceLayer_Mercen();
                }

                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, true);
            }
            // The map is reset and closed, and the recommended-mercenary window is closed too, so
            // none of the three windows stays open.
            tempWorldWindowManager.ResetWorldMap();
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WorldMap, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TuiJianMercenBattleWindow, true);
        }
    }

    public void ShowTuiJianElementLayerByInstacen(object _object)
    {
        // The payload is a boxed int instance id. The recommended-mercenary window is opened and
        // initialized only if OpenWindow returns an active object.
        int tempInstanceId = (int)_object; ;
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TuiJianMercenBattleWindow, false);
        if (window != null && window.activeSelf)
        {
            HKTuiJinMercenBattleWindow tuiJianMercen = window.GetComponent<HKTuiJinMercenBattleWindow>();
            tuiJianMercen.InitWithLayer(tempInstanceId);
        }
    }
    public void RefreshInstanceUnlockLinHun(object _object)
    {
        // Nothing is written unless the world map is active and the instance data exists. The edit
        // is made to the cached HKFuBenItemData object itself.
        int tempInstanceId = (int)_object; ;
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, false);
        if (window == null || !window.activeSelf)
        {
            return;
        }
        HKWorldWindowManager tempWorldWindowManager = window.GetComponent<HKWorldWindowManager>();
        if (tempWorldWindowManager == null)
        {
            return;
        }

        HKFuBenItemData tempHKFuBenItemData = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetFuBenDatById(tempInstanceId);
        if (tempHKFuBenItemData == null)
        {
            return;
        }
        // unlock_turned is set to 2 on the cached data before the chapter window refreshes its
        // unlock button.
        tempHKFuBenItemData.unlock_turned = 2;
        HKChapterWindowManager tempChapterWindowManager = tempWorldWindowManager.m_chapterWindowManager;
        tempChapterWindowManager.RefreshLinHunUnlockButton();
    }

    public void ShowTuiJianElementLayerByWorldBoss(object _object)
    {

        //先关闭游戏內功能引导元素
        getInstance().broadcastEvent(1162, false);
        HKSpriteDefine.HKElementDefine tempElemet = (HKSpriteDefine.HKElementDefine)(int)_object; ;
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TuiJianMercenBattleWindow, false);
        if (window != null && window.activeSelf)
        {
            HKTuiJinMercenBattleWindow tuiJianMercen = window.GetComponent<HKTuiJinMercenBattleWindow>();
            // The window is initialized with the element that m_kezhiElementDefine maps the boss's
            // element to, not with the boss's element.
            HKSpriteDefine.HKElementDefine tempMyElemet = HKSpriteDefine.m_kezhiElementDefine[tempElemet];

            tuiJianMercen.InitWithLayer(tempMyElemet);
        }
    }
}
