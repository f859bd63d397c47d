/*
 * Event handlers on the partial HKEventSystem: each takes an event payload as an object, casts it
 * to the expected shape, and pushes the data into mercenary, dungeon, level-up, combat or bag
 * views. Most handlers look up a window through HKUIManager.GetWindow, fetch a manager component
 * from it, and act only when that window or sub-panel exists and is active. The item handlers
 * change the position-keyed dictionary returned by HKRoleItemManager.getItems() first and then
 * walk the needUpdateWindow array, so refreshed views read the new state. The level-up pair shares
 * the static flags HKApplicationDefine.UpgradeLevelInBattle and UpgradeLevelInTask.
 * PlayerLevelUpgrade sets them and may defer the level-up window, and PlayerLevelUpgradeUIClose
 * later closes that window and rebuilds the city HUD.
 */
using System;
using System.Collections.Generic;

using UnityEngine;

public partial class HKEventSystem
{
    /// <summary>
    /// Payload is an object[] whose first element picks the action. A value of 1 or 2 means a skill
    /// upgrade laid out as [type, mercId, spellId, spellLevel, data], and 3 means a halo upgrade
    /// laid out as [type, data]. Any other type value does nothing after the window lookup.
    /// </summary>
    public void MercenSpellAndHaloDataBack(object _obj)
    {
        object[] param = _obj as object[];
        // Both branches read index 1, so fewer than two elements returns before any window work.
        if (param.Length < 2)
        {
            return;
        }
        GameObject merceWin = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, true);
        if(merceWin == null)
        {
            return;
        }
        var win = merceWin.GetComponent<HKMercenWindowManager>();
        HKMercenDetailInfo detail = win.detailInfo;
        int type = (int)param[0];
        if (type == 1 || type == 2)
        {
            // The skill path reads indices 1 to 4, so it needs at least five elements; shorter
            // arrays leave the detail view untouched.
            if(param.Length < 5)
            {
                return;
            }
            int mercid = (int)(param[1]);
            int id = (int)(param[2]);
            int spellLevel = (int)(param[3]);
            HKMercenBaseData data = param[4] as HKMercenBaseData;
            detail.SkillUpGrade(mercid, id, spellLevel);
        }
        else if(type == 3)
        {
            // The halo is switched on and attributes are recomputed before UpgradeHaloBack
            // receives the new base data.
            detail.SetHalo(true);
            detail.SetAttr();
            HKMercenBaseData data = param[1] as HKMercenBaseData;
            detail.UpgradeHaloBack(data);
        }
    }

    /// <summary>
    /// The waiting window is closed first, so it is dismissed even when the preview below is not
    /// applied.
    /// </summary>
    public void MercenUpdatePreview(object _obj)
    {
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();

        // Payload is a List<int> of spell ids; a direct cast, so any other type throws
        // InvalidCastException here.
        List<int> spellIds = (List<int>)_obj;
        
        GameObject tunshi = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
        var manager = tunshi.GetComponent<HKMercenWindowManager>();
        HKMercenTunShi win = manager.tunshiWin;
        // The preview is applied only while the tunshiWin panel is present and active.
        if (win != null && win.gameObject.activeSelf)
        {
            // Exactly four ids are required, because SetPreviewData takes four arguments; any
            // other count is ignored silently.
            if (spellIds.Count == 4)
            {
                win.SetPreviewData(spellIds[0], spellIds[1], spellIds[2], spellIds[3]);
            }
        }
    }

    /// <summary>
    /// Closes the waiting window, refreshes the up-star panel if it is visible, then re-initialises
    /// the UI of the hero's following mercenary. The payload is not read.
    /// </summary>
    public void RefreshMercenQualityPit(object _obj)
    {
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        GameObject merceWin = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
        var manager = merceWin != null ? merceWin.GetComponent<HKMercenWindowManager>() : null;
        // activeInHierarchy is used here, so the panel is skipped when it or any parent is hidden.
        if(merceWin != null && manager.upStarWin.gameObject.activeInHierarchy)
        {
            manager.upStarWin.Refresh();
        }

        // This refresh does not depend on the mercenary window and runs whenever the hero has a
        // following mercenary.
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.followMercenL != null)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.followMercenL.UI.Init(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.followMercenL);
        }
    }

    /// <summary>
    /// Payload is the HKMercenBaseData whose spell points changed. Nothing happens unless the
    /// mercenary window exists and is visible in the hierarchy.
    /// </summary>
    public void RefreshMercenSpellPoint(object _obj)
    {
        var data = (HKMercenBaseData)_obj;
        GameObject merceWin = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
        if(merceWin == null || !merceWin.activeInHierarchy)
        {
            return;
        }
        var manager = merceWin.GetComponent<HKMercenWindowManager>();
        HKMercenDetailInfo detail = manager.detailInfo;
        if(detail != null && detail.gameObject.activeInHierarchy)
        {
            // Same SkillUpGrade entry point that MercenSpellAndHaloDataBack uses, here called with
            // the mercenary id and zero for spell id and level.
            detail.SkillUpGrade(data.id, 0, 0);
        }
        // The skill sub-panel hangs off detailInfo and is refreshed separately, only while it is
        // active.
        HKMercenSkill mercenSkill = detail.m_mercenSkill;
        if(mercenSkill != null && mercenSkill.gameObject.activeInHierarchy)
        {
            mercenSkill.SetSkillLevel(data);
        }
    }

    /// <summary>
    /// Clears the m_attackDungeon flag, sends the main-city leave request, then loads the
    /// "HKScene_Dungeon" scene through the loading scene. The payload is not read.
    /// </summary>
    public void DungeonWindowLayer(object _obj)
    {
        HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_attackDungeon = false;
        HKRequestManager.getInstance().MainCityLeave();
        HKSingletonMonoBehaviour<HKLoadSceneManager>.GetInstance().LoadSceneByLoadingScene("HKScene_Dungeon", null);
    }

    /// <summary>
    /// Refreshes the diamond-surprise data only when the dungeon window is active and the
    /// HKDragObjectManager on its model deploy object is active too.
    /// </summary>
    public void DunongeDiamondSurprise(object _obj)
    {
        GameObject window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (window == null || window.activeSelf == false)
        {
            return;
        }
        var manager = window.GetComponent<HKDungeonWindowManager>();
        UnityEngine.GameObject modelDeployObject = manager.m_modelDeployObject;
        HKDragObjectManager dungeonDragObjectManager = modelDeployObject.GetComponent<HKDragObjectManager>();
        if (dungeonDragObjectManager == null || dungeonDragObjectManager.gameObject.activeSelf == false)
        {
            return;
        }
        dungeonDragObjectManager.RefreshDiamondSurpriseData();
    }

    /// <summary>
    /// Rebuilds the score ranking only while the score list object is shown; the payload is not
    /// read.
    /// </summary>
    public void DungeonScoreRankList(object _obj)
    {
        UnityEngine.GameObject dungeonWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (dungeonWindow != null)
        {
            var manager = dungeonWindow.GetComponent<HKDungeonWindowManager>();
            if (manager != null && manager.m_scoreListObject.activeSelf == true)
            {
                HKDungeonScoreLayer winWindowLayer = manager.m_scoreListObject.GetComponent<HKDungeonScoreLayer>();
                winWindowLayer.InitWitySortList();
            }
        }
    }

    /// <summary>
    /// Payload is an optional List&lt;int&gt; whose first element selects the effect. A first
    /// element of 0 means a room gather, and the rest of the list holds room ids. Any other first
    /// element means a model gather and needs exactly three entries.
    /// </summary>
    public void RefreshDungeonMapOutput(object _obj)
    {
        GameObject window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (window == null || window.activeSelf == false)
        {
            return;
        }
        var manager = window.GetComponent<HKDungeonWindowManager>();
        UnityEngine.GameObject modelDeployObject = manager.m_modelDeployObject;
        HKDragObjectManager dungeonDragObjectManager = modelDeployObject.GetComponent<HKDragObjectManager>();
        {
            if (_obj != null)
            {
                {
                    // The cast uses as, so a non-list payload gives null and the index below
                    // throws.
                    List<int> temp = _obj as List<int>;
                    int roomId = temp[0];
                    // Example: [0, 3, 5] plays PlayRoomGatherEffect with rooms [3, 5], and [0]
                    // alone plays it with an empty list.
                    if (roomId == 0)
                    {
                        List<int> roomIds = new List<int>();
                        for (int i = 1; i < temp.Count; i++)
                        {
                            roomIds.Add(temp[i]);
                        }
                        dungeonDragObjectManager.PlayRoomGatherEffect(roomIds);
                    }
                    else
                    {
                        // Example: [4, 7, 12] calls PlayModelGatherEffect(7, 12); [4, 7] or [4, 7,
                        // 12, 1] plays no effect but still runs the refresh below.
                        if (temp.Count == 3)
                        {
                            dungeonDragObjectManager.PlayModelGatherEffect(temp[1], temp[2]);
                        }

                    }
                }
            }
            // With or without a payload, output data, red points on the dungeon window and city,
            // and both sets of gather buttons are refreshed.
            manager.RefreshOutputData();
            manager.UpdateRedPoint();

            if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance() != null)
            {
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().UpdateDungeonRedPoint();
            }

            dungeonDragObjectManager.RefreshGatherOfRoomButtons();
            dungeonDragObjectManager.RefreshGatherOfModelButtons();

            int[] moneyBoxOut = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().GetCoinBoxOutputPer();
            int[] mercenOut = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().GetMercenOutputPer();
            // Sums index 1 of both output arrays and divides by the sum of index 2. Multiplying by
            // 1.0f forces float division instead of integer truncation. Example: [_, 150, 100] and
            // [_, 60, 100] give 210/200 = 1.05, which adds the tip, while [_, 30, 100] and [_, 70,
            // 100] give 0.5 and add nothing. If both index-2 values are 0, a positive sum gives
            // infinity and adds the tip, and a zero sum gives NaN and does not.
            float per = (moneyBoxOut[1] + mercenOut[1]) * 1.0f / (moneyBoxOut[2] + mercenOut[2]);
            if (per >= 1)
            {
                HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().AddTipsByType(HKModuleDefine.moduleType.Dungeon, "Come and receive huge golds");
            }
        }
    }

    /// <summary>
    /// Payload is a dungeon id as a boxed int. Only when the dungeon window exists, it zeroes the
    /// local m_gold of that dungeon's coin trap and then plays the gather animation.
    /// </summary>
    public void DungeonOutput(object _obj)
    {
        int dungeonId = (int)_obj;
        GameObject window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (window != null)
        {
            var manager = window.GetComponent<HKDungeonWindowManager>();
            HKDungeonModelBaseData modelBaseData = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.GetModelBaseDataByTrapType(dungeonId, HKDungeonNetData.TrapType.Coin);
            if (modelBaseData != null)
            {
                // The gold is zeroed on the local model data only, before the animation plays; a
                // dungeon with no coin trap skips this and still animates.
                modelBaseData.m_gold = 0;
            }
            UnityEngine.GameObject modelDeployObject = manager.m_modelDeployObject;
            HKDragObjectManager dungeonDragObjectManager = modelDeployObject.GetComponent<HKDragObjectManager>();
            dungeonDragObjectManager.ShowGatherAnimation();
        }
    }

    /// <summary>
    /// Payload is a room id as a boxed int. An empty room shows a tip message and returns before
    /// the dungeon window is touched.
    /// </summary>
    public void OpenMercenListByRoomId(object _obj)
    {
        int roomId = (int)_obj;
        // The first argument 0 matches the m_modelType that CheckDungeonModelInfo treats as a
        // mercenary.
        int num = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.GetModelNum(0, roomId);
        if (num == 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("No mercenary in this room", true);
            return;
        }
        GameObject window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        var manager = window.GetComponent<HKDungeonWindowManager>();
        UnityEngine.GameObject mercenListInfoObject = manager.m_mercenListInfoObject;
        // The panel is activated before InitWithList fills it for the room.
        mercenListInfoObject.SetActive(true);
        HKDungeonMercenListInfo mercenListInfo = mercenListInfoObject.GetComponent<HKDungeonMercenListInfo>();
        mercenListInfo.InitWithList(roomId);
    }

    /// <summary>
    /// Payload is the removed HKDungeonModelBaseData. The drag manager removes its model first,
    /// then output data is recalculated, so the totals no longer count it.
    /// </summary>
    public void DungeonRemoveModel(object _obj)
    {
        HKDungeonModelBaseData modelBaseData = (HKDungeonModelBaseData)_obj;
        GameObject window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        var manager = window.GetComponent<HKDungeonWindowManager>();
        HKDragObjectManager dungeonDragObjectManager = manager.m_modelDeployObject.GetComponent<HKDragObjectManager>();
        dungeonDragObjectManager.RemoveModelInDungeonBack(modelBaseData);
        manager.RefreshOutputData();
    }

    /// <summary>
    /// Switches from the dungeon window to the mercenary window only when both have been created.
    /// It turns off the main camera's Camera component, plays the select sound, shows the mercenary
    /// window and hides the dungeon window.
    /// </summary>
    public void OpenMercenLayer(object _obj)
    {

        UnityEngine.GameObject mercenWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
        UnityEngine.GameObject dungeonWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);

        if(mercenWindow != null && dungeonWindow != null)
        {
            HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().GetComponent<UnityEngine.Camera>().enabled = false;
            HKAudioCommon.playSelected();
            mercenWindow.SetActive(true);
            dungeonWindow.SetActive(false);
        }
    }

    /// <summary>
    /// m_modelType 0 opens the mercenary detail panel with data looked up by m_modelId from
    /// HKMercenNetData. Any other type opens the trap info panel with the model data itself.
    /// </summary>
    public void CheckDungeonModelInfo(object _obj)
    {
        HKDungeonModelBaseData modelBaseData = _obj as HKDungeonModelBaseData;
        if (modelBaseData.m_modelType == 0)
        {
            HKMercenBaseData mercenBaseData = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenBaseDataById(modelBaseData.m_modelId);
            GameObject window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
            var manager = window.GetComponent<HKDungeonWindowManager>();
            HKDungeonMercenDetailInfo mercenDetailInfo = manager.m_mercenInfoObject.GetComponent<HKDungeonMercenDetailInfo>();
            manager.m_mercenInfoObject.SetActive(true);
            mercenDetailInfo.SetData(mercenBaseData);
        }
        else
        {
            GameObject window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
            var manager = window.GetComponent<HKDungeonWindowManager>();
            manager.m_trapInfoObject.SetActive(true);
            HKDungeonTrapInfo dungeonTrapInfo = manager.m_trapInfoObject.GetComponent<HKDungeonTrapInfo>();
            dungeonTrapInfo.SetTrapInfo(modelBaseData);
        }
    }

    /// <summary>
    /// Payload is a 1-based dungeon id used to pick the sort tab from m_menuButtonList. Example: id
    /// 2 selects m_menuButtonList[1]. Id 0 shows a tip instead, and only while the rank list object
    /// is shown.
    /// </summary>
    public void DungeonOutputSort(object _obj)
    {
        int dungeonid = (int)_obj;
        UnityEngine.GameObject dungeonWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        if (dungeonWindow != null)
        {
            var manager = dungeonWindow.GetComponent<HKDungeonWindowManager>();
            if (manager != null && manager.m_rankListObject.activeSelf == true)
            {
                HKDungeonSortLayer winWindowLayer = manager.m_rankListObject.GetComponent<HKDungeonSortLayer>();
                if (dungeonid == 0)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("No data for this dungeon", false);
                }
                else
                {
                    winWindowLayer.InitWitySortList(winWindowLayer.m_menuButtonList[dungeonid - 1]);
                }
            }
        }
    }

    /// <summary>
    /// After a dungeon upgrade, updates the window red points, redraws the upgrade layer if it is
    /// visible, and updates the city dungeon red point when the city manager exists.
    /// </summary>
    public void DungeonUpgradeSuccess(object _obj)
    {
        GameObject window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.DungeonWindow, false);
        var manager = window.GetComponent<HKDungeonWindowManager>();
        manager.UpdateRedPoint();
        UnityEngine.GameObject upgradeObject = manager.m_upgradeObject;
        HKDungeonUpgradeLayer upgradeLayer = upgradeObject.GetComponent<HKDungeonUpgradeLayer>();
        if (upgradeLayer.gameObject.activeInHierarchy)
        {
            upgradeLayer.UpgradeLayer();
        }
        if (HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance() != null)
        {
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().UpdateDungeonRedPoint();
        }
    }

    /// <summary>
    /// Outside the city, it only records that the level-up happened in battle and returns;
    /// PlayerLevelUpgradeUIClose takes the non-city path later. In the city, it clears the battle
    /// flag and then uses UpgradeLevelInTask as a one-shot deferral. If the task award window is
    /// open, it sets the flag and returns, and the next call sees the flag, clears it and shows the
    /// level-up UI.
    /// </summary>
    public void PlayerLevelUpgrade(object _obj)
    {
        bool isCity = HKApplicationEvent.InCity();
        if (isCity)
        {
            HKApplicationDefine.UpgradeLevelInBattle = false;
            // Trace: first call with the award window open sets the flag and returns with no UI.
            // The second call finds the flag set, clears it, skips the award check and continues
            // to open the level-up window.
            if (HKApplicationDefine.UpgradeLevelInTask)
            {
                HKApplicationDefine.UpgradeLevelInTask = false;
            }
            else
            {
                UnityEngine.GameObject taskAwardWindow = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.TaskAwardWindow, false);
                if (taskAwardWindow != null && taskAwardWindow.activeInHierarchy == true)
                {
                    HKApplicationDefine.UpgradeLevelInTask = true;
                    return;
                }
            }


            // The city HUD windows are passed to closeAllWindow. The level-up window is then
            // opened before the HUD windows are reopened.
            List<HKUIDefine.WindowType> needCloseWindow = new List<HKUIDefine.WindowType>();

            needCloseWindow.Add(HKUIDefine.WindowType.TaskProgressWindow);
            needCloseWindow.Add(HKUIDefine.WindowType.MainCity);
            needCloseWindow.Add(HKUIDefine.WindowType.MainHeroInfo);
            needCloseWindow.Add(HKUIDefine.WindowType.JoyPanel);
            needCloseWindow.Add(HKUIDefine.WindowType.MenuWindow);
            needCloseWindow.Add(HKUIDefine.WindowType.BathHolyLightWindow);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow(needCloseWindow);

            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.PlayerLevelUpgrade, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainCity, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MenuWindow, false);
        }
        else
        {
            HKApplicationDefine.UpgradeLevelInTask = false;
            HKApplicationDefine.UpgradeLevelInBattle = true;
            return;
        }
    }

    /// <summary>
    /// Closing the level-up UI first lifts the ban on JoyPanel, so JoyPanel can be opened again
    /// further down.
    /// </summary>
    public void PlayerLevelUpgradeUIClose(object _obj)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
        {
            int level = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
            if (HKApplicationEvent.InCity())
            {
                // The skill-open window is fetched with true and is opened only when it has skills
                // queued.
                HKSkillOpenUI windowSkill = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKSkillOpenUI>(HKUIDefine.WindowType.SkillOpenWin, true);
                if (windowSkill.skillList.Count > 0)
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SkillOpenWin, false);
                }

                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade, true);

                HkPlayerLevelUpgradeWindow levelUpgradeWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HkPlayerLevelUpgradeWindow>(HKUIDefine.WindowType.PlayerLevelUpgrade, false);

                HKTaskProgressWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKTaskProgressWindow>(HKUIDefine.WindowType.TaskProgressWindow, false);
                if (win != null)
                {
                    win.UpdateProgress();
                }

                // newTask is read, but none of the branches below use it.
                HKTaskObjective newTask = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetNewesTaskData();

                // The three branches are exclusive. A story task still waiting to be committed
                // leaves the HUD as it is. Otherwise, pending module-open effects rebuild the HUD
                // and show the function buttons. Otherwise, JoyPanel opens when no other window
                // remains.
                if (HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().HaveNoCommitTask_Story())
                {

                }
                else if (HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().waitShowEffectList.Count > 0)
                {
                    List<HKUIDefine.WindowType> needCloseWindow = new List<HKUIDefine.WindowType>();
                    needCloseWindow.Add(HKUIDefine.WindowType.TaskProgressWindow);
                    needCloseWindow.Add(HKUIDefine.WindowType.MainCity);
                    needCloseWindow.Add(HKUIDefine.WindowType.MainHeroInfo);
                    needCloseWindow.Add(HKUIDefine.WindowType.JoyPanel);
                    needCloseWindow.Add(HKUIDefine.WindowType.MenuWindow);
                    needCloseWindow.Add(HKUIDefine.WindowType.BathHolyLightWindow);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow(needCloseWindow);

                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo, false);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MainCity, false);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MenuWindow, false);

                    GameObject menuWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MenuWindow, false);
                    HKMenuWindow winMenu = menuWindow.GetComponent<HKMenuWindow>();

                    // The function buttons appear only when the static IsShowOpenEffect flag is
                    // set, even though effects are waiting.
                    if (HKModuleOpenDataManager.IsShowOpenEffect)
                    {
                        winMenu.ShowFunctionButton();
                    }
                }
                else
                {
                    // Removes the four HUD types from the active-window list; RemoveAt(IndexOf)
                    // drops only the first occurrence of each. Example: active [MainCity,
                    // MenuWindow] becomes empty and JoyPanel opens, while [MainCity, BagWindow]
                    // leaves BagWindow and JoyPanel stays closed.
                    List<HKUIDefine.WindowType> windows = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetActiveWindows();
                    List<HKUIDefine.WindowType> needCloseWindow = new List<HKUIDefine.WindowType>();
                    needCloseWindow.Add(HKUIDefine.WindowType.TaskProgressWindow);
                    needCloseWindow.Add(HKUIDefine.WindowType.MainCity);
                    needCloseWindow.Add(HKUIDefine.WindowType.MainHeroInfo);
                    needCloseWindow.Add(HKUIDefine.WindowType.MenuWindow);

                    for (int i = 0; i < needCloseWindow.Count; i++)
                    {
                        if (windows.Contains(needCloseWindow[i]))
                        {
                            windows.RemoveAt(windows.IndexOf(needCloseWindow[i]));
                        }
                    }
                    if (windows.Count == 0)
                    {
                        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
                    }
                }
            }
            else
            {
                {
                    // Outside the city, the level-up window is closed and the current stage state
                    // is cleared with ClearGuanQia.
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.PlayerLevelUpgrade, true);

                    HKGuanQiaPlay.Instance.ClearGuanQia();
                }

                // Then BattleLoaded is broadcast through the event system singleton.
                getInstance().broadcastEvent(HKApplicationDefine.HKSystemEvent.BattleLoaded, null);
            }
        }
    }

    public void ShowDungeonMessage(object _obj)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.DungeonMessageWindow, false);
    }

    /// <summary>
    /// Payload is [HKProperty, HKSpriteL]. Only property key 2 is handled, and only in multi-PVP:
    /// the hero's hp is set to int_value and the difference is shown as a floating number.
    /// </summary>
    public void properytyChange(object _obj)
    {
        object[] obj_properyty = (object[])_obj;
        HKProperty property = obj_properyty[0] as HKProperty;
        HKSpriteL hero = obj_properyty[1] as HKSpriteL;

        if (_obj == null) return;
        if (property.propertyKey == 2)
        {
            if (!CommonTools.IsInMorePVP())
            {
                return;
            }
            // Example: hp 500 and int_value 320 set hp to 320 and show 180 with false. If
            // int_value is 0, Dead() is also called. An equal value changes nothing.
            if ((int)hero.Data.hp > property.int_value)
            {
                int hpv = (int)hero.Data.hp - property.int_value;
                hero.Data.ModifyHP(property.int_value);
                HKDebug.Error(string.Format("当前血量;{0}", hero.Data.hp), "HKDEBUG");
                hero.ui.ShowAttackNum(hpv, false);
                if (property.int_value == 0)
                {
                    hero.Dead();
                }
            }
            else if ((int)hero.Data.hp < property.int_value)
            {
                // Example: hp 200 and int_value 350 set hp to 350 and show 150 with true.
                int hpv = property.int_value - (int)hero.Data.hp;
                hero.Data.ModifyHP(property.int_value);
                hero.ui.ShowAttackNum(hpv, true);
            }
        }
    }

    /// <summary>
    /// Payload is [short position, short newCount]; both are unboxed as short, so boxed ints throw
    /// here. A position with no item does nothing.
    /// </summary>
    public void updateItemNum(object obj)
    {
        object[] _objs = obj as object[];
        short postion = (short)_objs[0];
        short num = (short)_objs[1];
        HKItemDataL temp;
        if (HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems().TryGetValue(postion, out temp))
        {
            // Only a gain in the rift shows a tip, sized by the difference. Example: 3 becomes 5
            // and the tip shows 2; a drop shows nothing.
            if (CommonTools.IsInRift() && num > temp.num)
            {
                CommonTools.ShowGetItemTips(temp, num - temp.num);
            }
            // The count is written before the windows refresh, so updateItem sees the new number
            // on the same shared item object.
            temp.num = num;
            {
                HKItemUpdateOrDelWindow winView;
                UnityEngine.GameObject window;
                for (int i = 0; i < needUpdateWindow.Length; i++)
                {
                    window = HKUIManager.GetInstance().GetWindow(needUpdateWindow[i], false);
                    if (window != null)
                    {
                        // EquipWindow and BagWindow are refreshed even while hidden; the other
                        // listed windows are refreshed only when activeSelf.
                        if (window.activeSelf || needUpdateWindow[i] == HKUIDefine.WindowType.EquipWindow || needUpdateWindow[i] == HKUIDefine.WindowType.BagWindow)
                        {
                            winView = window.GetComponent<HKItemUpdateOrDelWindow>();

                            winView.updateItem(temp);
                        }
                    }
                }
            }
            // For these two model ids, the equip-magic window also recounts its material totals.
            if (temp.itemModelId == 9564 || temp.itemModelId == 9565)
            {
                HKEquipMagicWindow equipMagicWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKEquipMagicWindow>(HKUIDefine.WindowType.EquipMagicWindow, false);
                if (equipMagicWindow != null)
                {
                    equipMagicWindow.UpdateMaterialItemNum();
                }
            }

        }
    }

    /// <summary>
    /// Payload is a short slot position. The item is read with the indexer before removal, because
    /// its model id is needed at the end. The indexer throws KeyNotFoundException if the position
    /// is empty.
    /// </summary>
    public void deleteItem(object obj)
    {
        short postion = (short)obj;
        HKItemDataL data = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems()[postion];
        // Positions 9, 10 and 11 clear the hero's FashionWeapon, FashionCoat and FashionWing
        // references in that order.
        if (postion == 9)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.FashionWeapon = null;
        }
        else if (postion == 10)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.FashionCoat = null;
        }
        else if (postion == 11)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.FashionWing = null;
        }
        // The item is removed from the dictionary before the windows are told, so each view's
        // removeItem sees the dictionary already without it.
        HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems().Remove(postion);
        {
            UnityEngine.GameObject window;
            HKItemUpdateOrDelWindow winView;
            for (int i = 0; i < needUpdateWindow.Length; i++)
            {

                window = HKUIManager.GetInstance().GetWindow(needUpdateWindow[i], false);
                if (window != null)
                {
                    if (window.activeSelf || needUpdateWindow[i] == HKUIDefine.WindowType.EquipWindow || needUpdateWindow[i] == HKUIDefine.WindowType.BagWindow)
                    {
                        winView = window.GetComponent<HKItemUpdateOrDelWindow>();
                        winView.removeItem(postion);
                    }
                }
            }
        }
        // Removing an item from a body slot re-dresses the hero model through updateRoleEquipView.
        if (HKItemDefine.IsInBody(postion))
        {
            updateRoleEquipView();
        }
        if (data.itemModelId == 9450)
        {
            getInstance().broadcastEvent(HKApplicationDefine.HKSystemEvent.HeiAnMuTaoModelUpdate, null);
        }
    }

    /// <summary>
    /// Payload is the new HKItemDataL for a slot. An empty slot takes the add path and returns; an
    /// occupied slot is replaced and the views are updated in place.
    /// </summary>
    public void updateItemInfo(object obj)
    {
        HKItemDataL data = obj as HKItemDataL;
        HKItemDataL _temp = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItemByPostion(data.postion);
        UnityEngine.GameObject window;
        HKItemUpdateOrDelWindow winView;
        HKUIDefine.WindowType needUpdateView;
        if (_temp == null)
        {
            // For a new item, the rift tip shows its full count.
            if (CommonTools.IsInRift())
            {
                CommonTools.ShowGetItemTips(data, data.num);
            }

            // Dictionary.Add is safe here only because the lookup just found no item at this
            // position.
            HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems().Add(data.postion, data);
            for (int i = 0; i < needUpdateWindow.Length; i++)
            {
                needUpdateView = needUpdateWindow[i];
                window = HKUIManager.GetInstance().GetWindow(needUpdateView, false);
                if (window != null)
                {
                    if (window.activeSelf || needUpdateWindow[i] == HKUIDefine.WindowType.EquipWindow || needUpdateWindow[i] == HKUIDefine.WindowType.BagWindow)
                    {
                        winView = window.GetComponent<HKItemUpdateOrDelWindow>();
                        winView.addItem(data);
                    }
                }
            }

            // Only an added equipment item makes the city bag menu recheck itself.
            if (HKItemDefine.IsEquip(data.itemModel))
            {
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckMainMenu_Bag();
            }

            HKUITurnedWindow.CheckItemChange(data);

            if (data.itemModelId == 9450)
            {
                getInstance().broadcastEvent(HKApplicationDefine.HKSystemEvent.HeiAnMuTaoModelUpdate, null);
            }

            return;
        }
        // For a replaced item, the rift tip shows the count difference, which can be zero or
        // negative.
        if (CommonTools.IsInRift())
        {
            CommonTools.ShowGetItemTips(data, data.num - _temp.num);
        }
        // The selection state carries over from the old object, so the replaced item stays
        // selected in the views.
        data.isSelected = _temp.isSelected;
        // Remove followed by Add swaps the object in, because Add alone throws on an existing key.
        HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems().Remove(data.postion);
        HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems().Add(data.postion, data);
        for (int i = 0; i < needUpdateWindow.Length; i++)
        {

            needUpdateView = needUpdateWindow[i];
            window = HKUIManager.GetInstance().GetWindow(needUpdateView, false);
            if (window != null)
            {
                if (window.activeSelf || needUpdateWindow[i] == HKUIDefine.WindowType.EquipWindow || needUpdateWindow[i] == HKUIDefine.WindowType.BagWindow)
                {
                    winView = window.GetComponent<HKItemUpdateOrDelWindow>();
                    winView.updateItem(data);
                    // Unlike the add path, CheckItemChange runs once per refreshed window here and
                    // not once overall.
                    HKUITurnedWindow.CheckItemChange(data);
                }
            }
        }
        HKEquipMagicWindow equipMagicWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKEquipMagicWindow>(HKUIDefine.WindowType.EquipMagicWindow, false);
        if (equipMagicWindow != null)
        {
            // The equip-magic window gets a synthetic ItemDataChange event carrying the new data.
            equipMagicWindow.EquipChange(new thelab.events.BaseEvent(HKApplicationDefine.HKSystemEvent.ItemDataChange, new object[] { data }));

            // The material check tests the old item's model id, not the new one.
            if (_temp.itemModelId == 9564 || _temp.itemModelId == 9565)
            {
                equipMagicWindow.UpdateMaterialItemNum();
            }

        }
        if (data.itemModelId == 9450)
        {
            getInstance().broadcastEvent(HKApplicationDefine.HKSystemEvent.HeiAnMuTaoModelUpdate, null);
        }
    }

    /// <summary>
    /// Payload is [fromData, fromOrder, toData, toOrder], and either data element may be null. All
    /// qualifying windows swap first, then equipment state is rechecked.
    /// </summary>
    public void exchangeItem(object obj)
    {
        object[] _objs = obj as object[];
        HKItemDataL fromData = _objs[0] as HKItemDataL;
        short orderI = (short)_objs[1];
        HKItemDataL toData = _objs[2] as HKItemDataL;
        short orderJ = (short)_objs[3];
        UnityEngine.GameObject window;
        HKItemUpdateOrDelWindow winView;
        for (int i = 0; i < needUpdateWindow.Length; i++)
        {

            window = HKUIManager.GetInstance().GetWindow(needUpdateWindow[i], false);
            if (window != null)
            {
                if (window.activeSelf || needUpdateWindow[i] == HKUIDefine.WindowType.EquipWindow || needUpdateWindow[i] == HKUIDefine.WindowType.BagWindow)
                {
                    winView = window.GetComponent<HKItemUpdateOrDelWindow>();
                    winView.exchangeItem(fromData, orderI, toData, orderJ);
                }
            }
        }
        // The else-if runs updateRoleEquipView at most once, even when both sides touch body
        // slots.
        if ((fromData != null) && (HKItemDefine.IsInBody(fromData.postion) || HKItemDefine.IsInBody(orderI)))
        {
            updateRoleEquipView();
        }
        else if ((toData != null) && (HKItemDefine.IsInBody(toData.postion) || HKItemDefine.IsInBody(orderJ)))
        {
            updateRoleEquipView();
        }
        // The bag menu is rechecked if either side is equipment.
        if ((fromData != null && fromData.itemModel.IsEquip()) || (toData != null && toData.itemModel.IsEquip()))
        {
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckMainMenu_Bag();
        }
    }
    /// <summary>
    /// Payload is a player state as a boxed int, and null returns early. The FightButton window is
    /// fetched with true, and its skill buttons are rebuilt only while it is active.
    /// </summary>
    public void heroShapeshift(object obj)
    {
        if (obj == null)
        {
            return;
        }

        int playerState = (int)obj;
        HKSpriteDefine.HKPlayerState ps = (HKSpriteDefine.HKPlayerState)playerState;
        UnityEngine.GameObject window = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.FightButton, true);

        if (window.activeSelf)
        {
            HKUISkillControlWindow uiSkillController = (HKUISkillControlWindow)window.GetComponent<HKUISkillControlWindow>();
            uiSkillController.RefreshSkill();
        }
    }

    /// <summary>
    /// Re-dresses the hero model from all visible body equipment, using the hero's occupation cast
    /// to HKPlayerState.
    /// </summary>
    private void updateRoleEquipView()
    {

        HKClothManager.ChangeCloth(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.gameObject,
        HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip().ToArray(),
        (HKSpriteDefine.HKPlayerState)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation);
    }
}
