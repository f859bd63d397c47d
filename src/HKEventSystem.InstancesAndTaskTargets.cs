/*
 * Handlers in this part of HKEventSystem react to game events by updating whichever UI windows are
 * open. Each one receives its payload as a boxed object and unboxes it to the type it expects. It
 * then fetches a window through the HKUIManager singleton and usually acts only when that window
 * exists and is active, reading shared state from singleton data managers such as HKMercenNetData,
 * HKChapterDataManager and HKTaskTargetDataManager. Some handlers end by sending a server request
 * through HKRequestManager or by broadcasting a further event; EnterNewestInstance chains a
 * world-map opening with a delayed instance-entry broadcast.
 */
using System.Collections.Generic;
using System.Runtime.InteropServices;
using UnityEngine;
using UnityEngine.SceneManagement;
using AssetBundles;

public partial class HKEventSystem {

	/// <summary>
	/// Expects a boxed bool, and any other payload makes the unboxing cast throw. Nothing happens
	/// unless the world boss window exists and is active: true refreshes that window's info, while
	/// false closes the separate Role3DModelWindow rather than the boss window itself.
	/// </summary>
	public void ShowOrHideWorldBossModel(object _object)
    {
        bool _isShow = (bool)_object;
        GameObject _maplInstanceWindowObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldBossWindow, false);
        if (_maplInstanceWindowObj != null && _maplInstanceWindowObj.activeSelf)
        {
            var worldBossWindow = _maplInstanceWindowObj.GetComponent<HKWorldBossWindow>();
            if (_isShow)
            {
                worldBossWindow.OnUpdateInfo();
            }
            else
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Role3DModelWindow, true);
            }
        }
    }

    /// <summary>
    /// Decides whether a mercenary placement request may be sent. It first counts mercenaries whose
    /// element matches the recommended battle window's element and whose id is not among
    /// m_indexDic's values. It then counts open, empty slots among positions 1 to 3. Example:
    /// PositionNum 2 and m_indexDic holding only key 1 gives one free slot, slot 2, since slot 3 is
    /// beyond PositionNum. If no matching unplaced mercenary exists, 0 &lt; 1 shows the
    /// Instance_Mercen17 tip and no request is sent.
    /// </summary>
    private void CanNoBattle(object _object)
    {
        GameObject _ztowerObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.TuiJianMercenBattleWindow, false);

        HKTuiJinMercenBattleWindow tuijian = _ztowerObj.GetComponent<HKTuiJinMercenBattleWindow>();

        HKSpriteDefine.HKElementDefine type = tuijian.m_elementDefine;

        int mercenId = (int)_object;

        List<HKMercenBaseData> getMerceList = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData;

        Dictionary<int, int> indexdic = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_indexDic;

        int num = 0;

        for (int i = 0; i < getMerceList.Count; i++)
        {
            HKMercenBaseData mercen = getMerceList[i];
            HKMercenModel m = mercen.model;
            HKSpriteDefine.HKElementDefine mEle = (HKSpriteDefine.HKElementDefine)m.element;

            if (mEle == type)
            {
                bool isonposition = false;

                // Scans every placed id without stopping at the first match; the flag only records
                // whether any slot holds this mercenary.
                foreach (int item in indexdic.Values)
                {
                    if (mercen.id == item)
                    {
                        isonposition = true;
                    }
                }
                if (isonposition)
                {
                    continue;
                }
                else
                {
                    num++;
                }
            }
        }

        int positionNum = 0;

        int opennum = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().PositionNum;

        // A slot counts only if its key is absent from m_indexDic and its number does not exceed
        // PositionNum, the count of opened positions.
        for (int i = 1; i <= 3; i++)
        {
            if (indexdic.ContainsKey(i))
            {
                continue;
            }

            if (opennum < i)
            {
                continue;
            }
            positionNum++;
        }

        if (num < positionNum)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.Instance_Mercen17, false);
            return;
        }

        // Reached only when there are at least as many eligible mercenaries as free open slots;
        // sends the payload id with 0 as the second argument.
        HKRequestManager.getInstance().MercenIndex(mercenId, 0);
    }

    /// <summary>
    /// Refreshes the best-pass display of the instance description window. Then, if the world map
    /// and its chapter manager exist, it updates the league icon of the chapter entry whose id
    /// matches the stored best pass. It stops at the first missing window or component, so the
    /// world map is never touched while the description window is hidden.
    /// </summary>
    public void RefreshInstanceBestPass(object _object)
    {
        GameObject _instanceWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, false);
        if (_instanceWindow == null || !_instanceWindow.activeSelf)
            return;
        HKIntanceDescribe _intanceDescribe = _instanceWindow.GetComponent<HKIntanceDescribe>();
        if (_intanceDescribe == null)
            return;
        _intanceDescribe.RefreshBestPass();

        GameObject _maplObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, false);
        if(_maplObj == null)
        {
            return;
        }
        HKChapterWindowManager _chapterWindowManager = _maplObj.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
        if(_chapterWindowManager== null)
        {
            return;
        }
        if (HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_InstanceBastPass != null)
        {
            foreach (var instanceItem in _chapterWindowManager.m_instanceDic.Values)
            {
                if (instanceItem.m_instanceID == HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_InstanceBastPass.m_instanceId)
                {
                    instanceItem.UpdateLeagueIcon();
                    // Only the first matching entry in m_instanceDic is updated.
                    break;
                }
            }
        }
    }

    /// <summary>
    /// True re-enables the main camera and closes every window before opening the city main UI, so
    /// that UI is not closed along with the rest, then requests recharge info. False broadcasts
    /// OPEN_ALIPAY_CHARGE_LAYER with argument 1 instead.
    /// </summary>
    public void DiamondMissingCallBack(bool result)
    {
        if (result)
        {
            HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().GetComponent<Camera>().enabled = true;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenCityMainUI(0f);
            HKRequestManager.getInstance().reqRechargeInfo();
        }
        else
        {
            getInstance().broadcastEvent(HKRoleEvent.OPEN_ALIPAY_CHARGE_LAYER, 1);

        }
    }

    /// <summary>
    /// Payload is a boxed int. Only state 1 re-runs SetData on the task target window, and that
    /// window only needs to exist, not to be active.
    /// </summary>
    private void ShowTaskTargetRewards(object _object)
    {
        GameObject _targetObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.Task_TargetWindow, false);
        if (_targetObj == null)
        {
            return;
        }
        int state = (int)_object;
        if (state == 1)
        {
            HKTaskTargetWindow targetWin = _targetObj.GetComponent<HKTaskTargetWindow>();
            targetWin.SetData();
        }
    }

    /// <summary>
    /// Keeps the menu button's reward tip in step with m_canGetReward. It then either refreshes the
    /// active task target window or closes it when m_showTaskTarget is false, so the window is not
    /// left open once task targets are hidden.
    /// </summary>
    private void RefreshTaskTargetWindow(object _object)
    {


        GameObject _menuWinObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MenuWindow, false);
        if (_menuWinObject != null && _menuWinObject.activeSelf)
        {
            HKMenuWindow _menuWindow = _menuWinObject.GetComponent<HKMenuWindow>();
            _menuWindow.ShowFunctionButton();
            HKMenuButtonControl menuTarget = _menuWindow.m_taskTargetBtn;
            menuTarget.ShowTip(HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance().m_canGetReward);
        }

        GameObject _targetObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.Task_TargetWindow, false);
        if(_targetObj != null && _targetObj.activeSelf)
        {
            if (HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance().m_showTaskTarget)
            {
                HKTaskTargetWindow targetWin = _targetObj.GetComponent<HKTaskTargetWindow>();
                targetWin.SetData();
            }
            else
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Task_TargetWindow, true);
            }
        }        
    }

    /// <summary>
    /// Closes the mercenary window, stores the payload, which must be a MercenDetailDataModel, on
    /// HKMercenNetData.detailModel, and only then opens the recruit window, so the model is already
    /// in place when that window opens.
    /// </summary>
    private void OpenMercenRecruitWin(object _object)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MercenWindow, true);
        MercenDetailDataModel model = (MercenDetailDataModel)_object;
        HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().detailModel = model;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenRecruitWindow, false);
    }

    /// <summary>
    /// Refreshes shown item or material counts in each window that can display them. Windows are
    /// checked with activeInHierarchy, so a window whose parent is inactive is skipped even if its
    /// own flag is on.
    /// </summary>
    private void RefreshItemLayer(object _object)
    {
        GameObject skillWindowObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.SkillWindow, false);
        if (skillWindowObj != null && skillWindowObj.activeInHierarchy)
        {
            HKSkillLayerWindowManager skillWindow = skillWindowObj.GetComponent<HKSkillLayerWindowManager>();

            // The spell layer takes precedence: the passive layer is refreshed only when the spell
            // layer is inactive.
            if (skillWindow.m_SpellLayer.activeSelf)
            {
                HKSpellLayer spellLayer = skillWindow.m_SpellLayer.GetComponent<HKSpellLayer>();
                spellLayer.RefreshItemNum();
            }
            else if (skillWindow.m_PassiveLayer.activeSelf)
            {
                HKSpellPassiveLayer passiveLayer = skillWindow.m_PassiveLayer.GetComponent<HKSpellPassiveLayer>();
                passiveLayer.RefreshSpellPassive();
            }

        }


        GameObject _trunWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.TrunedWindow, false);
        if (_trunWin != null && _trunWin.activeInHierarchy)
        {
            HKUITurnedWindow _trunedWindow = _trunWin.GetComponent<HKUITurnedWindow>();
            _trunedWindow.RefreshItemNum();
        }
        GameObject quickAttackLayer = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, false);
        if (quickAttackLayer != null && quickAttackLayer.activeInHierarchy)
        {
            HKIntanceDescribe _quickAttackLayer = quickAttackLayer.GetComponent<HKIntanceDescribe>();
            _quickAttackLayer.m_quickAttackLayer.RefreshItemNum();
        }

        GameObject mercending = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, false);
        if(mercending != null && mercending.activeInHierarchy)
        {
            // Each mercenary sub-panel is checked on its own, so several can refresh their costs
            // in one call.
            HKMercenWindowManager mercenWindowManager = mercending.GetComponent<HKMercenWindowManager>();
            if (mercenWindowManager.upStarWin.gameObject.activeInHierarchy)
            {
                mercenWindowManager.upStarWin.SetExpendNum();
            }
            if (mercenWindowManager.detailInfo.m_mercenHaloDetail.gameObject.activeInHierarchy)
            {
                mercenWindowManager.detailInfo.m_mercenHaloDetail.SetExpendNum();
            }
            if (mercenWindowManager.detailInfo.m_mercenSkill.gameObject.activeInHierarchy)
            {
                mercenWindowManager.detailInfo.m_mercenSkill.SetExpendNum();
            }
            if (mercenWindowManager.resonanceWin.gameObject.activeInHierarchy)
            {
                mercenWindowManager.resonanceWin.SetExpendNum();
            }
        }

        // Uses the typed GetWindow overload and checks only for null, not for the window being
        // active.
        HKEquipMagicWindow HKEquipMagicWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKEquipMagicWindow>(HKUIDefine.WindowType.EquipMagicWindow, false);
        if(HKEquipMagicWindow != null) {
            HKEquipMagicWindow.UpdateMaterialItemNum();
        }
    }

    /// <summary>
    /// Payload true targets the newest unlocked normal stage; false targets the newest unlocked
    /// hard stage, which first requires the InstacenHard_Open module to be open. Both paths set
    /// CurrentChapterId from the stage model and switch the chapter manager to hard mode when the
    /// model's difficulty is 2. They then set m_openLayerOfQuick, open the world map module and,
    /// 0.5 seconds later, broadcast ENTER_INSTANCE with the stage id. A stage with no
    /// HKFuBenItemData shows a locked message and stops.
    /// </summary>
    private void EnterNewestInstance(object _object)
    {
        bool isNormal = (bool)_object;
        if (isNormal)
        {
            int fId = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().NewestUnlockDefaultChapterId();
            int tempInstanceId = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().NewestUnlockDefaultInstanceId();
            HKFuBenItemData data = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetFuBenDatById(tempInstanceId);
            if (data == null)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Stage locked, please challenge previous stage", false);
                return;
            }
            var instanceModel = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(tempInstanceId);
            HKApplicationDefine.CurrentChapterId = instanceModel.chapter_id;
            GameObject worldMapWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
            HKChapterWindowManager chapterManager = worldMapWindow.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
            bool isDifficulty = instanceModel.difficulty == 2 ? true : false;
            chapterManager.SelectDifficulty(isDifficulty);

            HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_openLayerOfQuick = true;
            getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, HKModuleDefine.moduleType.worldMap);
            // ENTER_INSTANCE is deferred through vp_Timer so it is broadcast after OPEN_MODUGLE;
            // the lambda captures tempInstanceId, fixing the id at this point.
            vp_Timer.In(0.5f, () =>
            {
                getInstance().broadcastEvent(HKRoleEvent.ENTER_INSTANCE, tempInstanceId);
            });
        }
        else
        {
            bool isDifficultOpen = HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.InstacenHard_Open);
            if (!isDifficultOpen)
            {              
                Table_ModuleOpenModel moduleModel = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.InstacenHard_Open);
                if (moduleModel != null)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Grade too low，reach Grade " + moduleModel.unlock_level + "to unlock Epic mode", false);
                }
                return;
            }
            int fId = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().NewestUnlockDifficultChapterId();
            int tempInstanceId = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().NewestUnlockDiffcultInstanceId();
            HKFuBenItemData data = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetFuBenDatById(tempInstanceId);
            if (data == null)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Stage locked, please challenge previous stage", false);
                return;
            }       
            var instanceModel = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(tempInstanceId);
            HKApplicationDefine.CurrentChapterId = instanceModel.chapter_id;
            GameObject worldMapWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
            HKChapterWindowManager chapterManager = worldMapWindow.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
            bool isDifficulty = instanceModel.difficulty == 2 ? true : false;
            chapterManager.SelectDifficulty(isDifficulty);

            HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_openLayerOfQuick = true;
            getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, HKModuleDefine.moduleType.worldMap);
            vp_Timer.In(0.5f, () =>
            {
                getInstance().broadcastEvent(HKRoleEvent.ENTER_INSTANCE, tempInstanceId);
            });
        }
    }

    /// <summary>
    /// Payload is an object[] of at least three boxed ints: the item id, how many of it are
    /// lacking, and the source window type, cast to HKUIDefine.WindowType. The ItemFromWindow is
    /// opened first, then Init is called on its component with FromType.Lack.
    /// </summary>
    private void OpenItemFromWindowByBuy(object _obj)
    {
        object[] _values = (object[])_obj;
        int _currentItemId = (int)_values[0];
        int _targetItemLackNum = (int)_values[1];
        GameObject _fromGameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemFromWindow, false);
        HKUIItemFromWindow _uiFromWindow = _fromGameObject.GetComponent<HKUIItemFromWindow>();
        HKItemDataBase itemData = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(_currentItemId);
        _uiFromWindow.Init(itemData, (HKUIDefine.WindowType)(int)_values[2], HKUIItemFromWindow.FromType.Lack, true, _targetItemLackNum);
    }
}
