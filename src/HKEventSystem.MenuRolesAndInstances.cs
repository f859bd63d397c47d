/*
 * Event handlers that turn menu clicks, navigation requests and server callbacks into window
 * changes, mostly through the HKUIManager singleton. Each handler takes one object argument and
 * casts it to the shape it expects: a boxed int module id, an int array, a list, a string or hero
 * data. The broadcaster has to pass exactly that shape. OnMenuBtnClick is the main path. It maps a
 * module type to one of three outcomes: direct window calls that return early, rebroadcasts
 * through getInstance().broadcastEvent, or window types collected in a list and opened at the end
 * in insertion order. Handlers share state through other singletons and static fields, such as
 * HKApplicationDefine navigation values, HKActivityWindow.winStyle and
 * HKNpcDataManager.findNpcIdForMenuBtn, which they set before opening windows or rebroadcasting.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public partial class HKEventSystem
{
    /// <summary>
    /// Handles a menu button press whose payload is a boxed int module id. Cases fall into three
    /// groups: some open a window or call a manager and return at once, some only log, and some add
    /// window types to openWinlist, which the loop at the end opens. For example, Skill adds
    /// SkillWindow and breaks; the loop then opens SkillWindow and calls WindowInit on it.
    /// </summary>
    public void OnMenuBtnClick(object obj)
    {
        // Checked before the null test, so while the city lock flag is set every click is ignored,
        // null or not, and no sound plays.
        if (HKCityMainManager.safeLocl)
        {
            return;
        }
        if (obj == null)
        {
            return;
        }
        // The selection sound plays before the module is handled, so it also plays for cases that
        // later only show a tip or do nothing.
        HKAudioCommon.playSelected();
        // Unboxing needs a boxed int; a boxed long or a string here throws InvalidCastException.
        HKModuleDefine.moduleType vtype = (HKModuleDefine.moduleType)((int)obj);
        HKDebug.Log(vtype, "g", "HKDEBUG");
        bool openWindow = true;
        // Window types queued here are opened in order after the switch. Cases that return early
        // never reach that loop.
        List<HKUIDefine.WindowType> openWinlist = new List<HKUIDefine.WindowType>();
        List<HKUIDefine.WindowType> closeWinlist = new List<HKUIDefine.WindowType>();
        switch (vtype)
        {
            case HKModuleDefine.moduleType.None:
                break;
            case HKModuleDefine.moduleType.Bag:
                HKDebug.Log("FunctionClick:背包", "g", "HKDEBUG");
                // Outside the main city, Bag adds nothing, so the click has no visible effect
                // beyond the sound.
                if (CommonTools.IsInMainCity())
                {
                    openWinlist.Add(HKUIDefine.WindowType.HeroDetailedInfoWindow);
                    HKMenuWindow window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKMenuWindow>(HKUIDefine.WindowType.MenuWindow, false);

                    // The menu window is fetched only to test that it exists; if it does,
                    // ChangeShowTip is called with false for the Bag module.
                    if (window != null)
                    {
                        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ChangeShowTip(HKModuleDefine.moduleType.Bag, false);
                    }
                }
                break;
            case HKModuleDefine.moduleType.Skill:
                HKDebug.Log("FunctionClick:技能", "g", "HKDEBUG");
                openWinlist.Add(HKUIDefine.WindowType.SkillWindow);
                break;
            case HKModuleDefine.moduleType.Group:
                HKDebug.Log("FunctionClick:公会", "g", "HKDEBUG");
                // Group reuses JingJiChangWindow with the Guild style and takes its title from the
                // module-open table row. It opens the window directly and returns, so the shared
                // open loop and WindowInit are skipped for it.
                Table_ModuleOpenModel moduleOpenModel1 = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.Group);
                JingJiChangWindow jingjiwin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<JingJiChangWindow>(HKUIDefine.WindowType.JingJiChangWindow, false);
                // ShowGroup runs before SetShop, as in the arena and TanXian cases; those three
                // cases differ only in group style, table row and linked shop window.
                jingjiwin.ShowGroup(JingJiChangWindow.GroupStyle.Guild, moduleOpenModel1.model_name_i18n);
                jingjiwin.SetShop(HKUIDefine.WindowType.GuildShopWindow);
                return;
            case HKModuleDefine.moduleType.Achieve:
                HKDebug.Log("FunctionClick:成就", "g", "HKDEBUG");
                break;
            case HKModuleDefine.moduleType.Mercen:
                HKDebug.Log("FunctionClick:佣兵", "g", "HKDEBUG");
                // With no mercenaries in the net data, only a tip is shown; with one or more,
                // MercenWindow is queued.
                if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_mercenNetData.Count == 0)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You don't have any mercenary, please recruit mercenary", false);
                }
                else
                {
                    openWinlist.Add(HKUIDefine.WindowType.MercenWindow);
                }
                break;
            case HKModuleDefine.moduleType.ShuangSheng:
                HKDebug.Log("FunctionClick:双生", "g", "HKDEBUG");
                // An UnLockColumn of exactly zero blocks TrunedWindow and shows a tip instead; any
                // other value queues it.
                if (HKSingletonMonoBehaviour<HKTurnManager>.GetInstance().data.UnLockColumn == 0)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Deity locked", false); 
                }
                else
                {
                    openWinlist.Add(HKUIDefine.WindowType.TrunedWindow);
                }
                break;
            case HKModuleDefine.moduleType.Mall:
                HKDebug.Log("FunctionClick:商城", "g", "HKDEBUG");
                openWinlist.Add(HKUIDefine.WindowType.ShopWindow);
                break;
            case HKModuleDefine.moduleType.JiTan:
                HKDebug.Log("FunctionClick:佣兵祭坛", "g", "HKDEBUG");
                // Unlike Bag, which quietly does nothing outside the main city, JiTan shows a tip
                // and returns there.
                if (!CommonTools.IsInMainCity())
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Not allowed to operate", false);
                    return;
                }
                else
                {
                    openWinlist.Add(HKUIDefine.WindowType.MercenRecruitWindow);
                }
                break;
            case HKModuleDefine.moduleType.PaiMai:
                HKDebug.Log("FunctionClick:拍卖行", "g", "HKDEBUG");
                break;
            case HKModuleDefine.moduleType.JingJiChang:
                HKDebug.Log("FunctionClick:竞技场", "g", "HKDEBUG");
                //自己的pvp商店付费方式为3
                HKSingletonMonoBehaviour<HKShopManager>.GetInstance().PvpShop_PayType = 3;
                // The arena takes the same direct-open-and-return path as Group, with the Pvp
                // style and JingJiChangShopWindow as its shop. The pay type above is written
                // before the window is opened.
                Table_ModuleOpenModel moduleOpenModel = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.JingJiChang);
                JingJiChangWindow jingjichangWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<JingJiChangWindow>(HKUIDefine.WindowType.JingJiChangWindow, false);
                jingjichangWindow.ShowGroup(JingJiChangWindow.GroupStyle.Pvp, moduleOpenModel.model_name_i18n);
                jingjichangWindow.SetShop(HKUIDefine.WindowType.JingJiChangShopWindow);
                return;
            case HKModuleDefine.moduleType.LeiTai:
                HKDebug.Log("FunctionClick:擂台赛", "g", "HKDEBUG");
                break;
            case HKModuleDefine.moduleType.HuntKill:
                HKDebug.Log("FunctionClick:猎杀战场", "g", "HKDEBUG");
                break;
            case HKModuleDefine.moduleType.RankingList:
                HKDebug.Log("FunctionClick:排行榜", "g", "HKDEBUG");
                openWinlist.Add(HKUIDefine.WindowType.RankingListWindow);
                break;
            case HKModuleDefine.moduleType.Signin:
                HKDebug.Log("FunctionClick:签到", "g", "HKDEBUG");
                // recommendWinInit is set before SignInWindow is queued, so the flag is already
                // true when the loop opens the window.
                HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().recommendWinInit = true;
                openWinlist.Add(HKUIDefine.WindowType.SignInWindow);

                break;
            case HKModuleDefine.moduleType.TanXian:
                HKDebug.Log("FunctionClick:秘境探险", "g", "HKDEBUG");
                // TanXian uses the Pve style but links the general ShopWindow as its shop, then
                // returns like Group.
                Table_ModuleOpenModel moduleOpenModel2 = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.TanXian);
                JingJiChangWindow jingJiChangWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<JingJiChangWindow>(HKUIDefine.WindowType.JingJiChangWindow, false);
                jingJiChangWindow.ShowGroup(JingJiChangWindow.GroupStyle.Pve, moduleOpenModel2.model_name_i18n);
                jingJiChangWindow.SetShop(HKUIDefine.WindowType.ShopWindow);
                return;
            case HKModuleDefine.moduleType.MiShi:
                HKDebug.Log("FunctionClick:梅罗密室", "g", "HKDEBUG");
                // MiShi hands opening over to QueRomitManager and queues nothing.
                HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().OnOpenCityWindow();
                break;
            case HKModuleDefine.moduleType.ShiLian:
                HKDebug.Log("FunctionClick:试炼之地", "g", "HKDEBUG");
                openWinlist.Add(HKUIDefine.WindowType.ShiLianZhiDiWindow);
                break;
            case HKModuleDefine.moduleType.Dungeon:
                HKDebug.Log("FunctionClick:暗影地牢 ", "g", "HKDEBUG");
                HKDungeonData dungeonData = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself;
                // The event is broadcast only when the player's own dungeon data exists and its
                // level is above zero; otherwise the click does nothing more.
                if ((dungeonData != null) && (dungeonData.m_HKDungeonBaseData.m_dungeonLevel > 0))
                {
                    getInstance().broadcastEvent(1048, null);
                }
                break;
            case HKModuleDefine.moduleType.Rift:
                HKDebug.Log("FunctionClick:时空裂隙 ", "g", "HKDEBUG");
                // Rift and WorldBoss both record the target NPC id on the NPC data manager, then
                // broadcast event 1093 with an array of that id and 6. The array has the same
                // two-int shape that NavToTargetNPC unpacks.
                HKSingletonMonoBehaviour<HKNpcDataManager>.GetInstance().findNpcIdForMenuBtn = HKApplicationDefine.OpenRiftWinForNPCId;
                int[] riftParams = new int[] { HKApplicationDefine.OpenRiftWinForNPCId, 6 };
                getInstance().broadcastEvent(1093, riftParams);
                break;
            case HKModuleDefine.moduleType.WorldBoss:
                HKDebug.Log("FunctionClick:世界boss ", "g", "HKDEBUG");
                HKSingletonMonoBehaviour<HKNpcDataManager>.GetInstance().findNpcIdForMenuBtn = HKApplicationDefine.OpenWorldBossForNpcId;
				int[] worldBossParams = new int[]{ HKApplicationDefine.OpenWorldBossForNpcId, 6};
				getInstance().broadcastEvent(1093, worldBossParams);
                break;
            case HKModuleDefine.moduleType.Active:
                HKDebug.Log("FunctionClick:活动 ", "g", "HKDEBUG");
                // Active and Welfare both queue ActivityWindow and differ only in the static
                // winStyle: 2 here, 1 for Welfare. The style is set before the loop opens the
                // window.
                HKActivityWindow.winStyle = 2;
                openWinlist.Add(HKUIDefine.WindowType.ActivityWindow);
                break;
            case HKModuleDefine.moduleType.Carnival://开服狂欢
                HKDebug.Log("FunctionClick:开服狂欢", "g", "HKDEBUG");
                // Carnival opens its window inside the switch and queues nothing, so WindowInit is
                // not called for it.
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.CarnivalWindow, false);
                break;
            case HKModuleDefine.moduleType.Rebate:
                HKDebug.Log("FunctionClick:特惠 ", "g", "HKDEBUG");
                // A YhlbState of 2 makes the click return with no window; any other state queues
                // YhlbWindow.
                if (HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().mYhlbData.YhlbState != 2)
                {
                    openWinlist.Add(HKUIDefine.WindowType.YhlbWindow);
                }
                else
                {
                    return;
                }
                break;
            case HKModuleDefine.moduleType.Recharge:
                HKDebug.Log("FunctionClick:充值 ", "g", "HKDEBUG");
                // Recharge only sends the recharge info request and returns; no window is opened
                // in this handler.
                HKRequestManager.getInstance().reqRechargeInfo();
                return;//充值特殊处理
            case HKModuleDefine.moduleType.Welfare:
                HKDebug.Log("FunctionClick:福利 ", "g", "HKDEBUG");
                HKActivityWindow.winStyle = 1;
                openWinlist.Add(HKUIDefine.WindowType.ActivityWindow);
                break;
            case HKModuleDefine.moduleType.LimitTimeShop:
                HKDebug.Log("FunctionClick:限时商城 ", "g", "HKDEBUG");
                openWinlist.Add(HKUIDefine.WindowType.LimitTimeShopWindow);
                break;
            case HKModuleDefine.moduleType.DownloadResource:
                HKDebug.Log("FunctionClick:下载资源 ", "g", "HKDEBUG");
                openWinlist.Add(HKUIDefine.WindowType.DownloadResourceWindow);
                break;
            case HKModuleDefine.moduleType.worldMap:
                // The world map is opened directly and shows the chapter from
                // HKApplicationDefine.CurrentChapterId, with 0 as the second argument.
                GameObject wmWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WorldMap, false);
                HKWorldWindowManager windowManager = wmWin.GetComponent<HKWorldWindowManager>();
                windowManager.ShowChapterInfo(HKApplicationDefine.CurrentChapterId, 0);
                break;
            case HKModuleDefine.moduleType.sceneName:
                // In the main city every window is closed before the settings window is queued, so
                // the loop opens it alone. Elsewhere PauseWindow is queued and nothing is closed.
                if (CommonTools.IsInMainCity())
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();
                    openWinlist.Add(HKUIDefine.WindowType.GameSettingWindow);
                }
                else
                {
                    openWinlist.Add(HKUIDefine.WindowType.PauseWindow);
                }
                break;
            case HKModuleDefine.moduleType.FaceBook:
                HKDebug.Log("Facebook 活动", "g", "HKDEBUG");
                // Hands off to the SDK utility singleton and returns without opening a window.
                HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().ShowFBActivity();
                return;
            case HKModuleDefine.moduleType.cityHeadIco:
                // The head icon queues PeerageWindow only in the main city; elsewhere it does
                // nothing.
                if (CommonTools.IsInMainCity())
                {
					openWinlist.Add(HKUIDefine.WindowType.PeerageWindow);   
                }
                break;
            case HKModuleDefine.moduleType.LiveNess:
            	openWinlist.Add(HKUIDefine.WindowType.LiveNessWindow);  
                break;
            case HKModuleDefine.moduleType.TaskTarget :
                openWinlist.Add(HKUIDefine.WindowType.Task_TargetWindow);
                break;
			case HKModuleDefine.moduleType.Xianshitehui:
				openWinlist.Add(HKUIDefine.WindowType.XianshitehuiWindow);
				break;
			case HKModuleDefine.moduleType.Mount:
				openWinlist.Add (HKUIDefine.WindowType.MountWindow);
				break;
            default:
                break;
        }
        if (openWindow)
        {
            // Opens each queued window in insertion order and calls WindowInit right after it, so
            // any per-type setup there runs on a window that is already open.
            for (int i = 0; i < openWinlist.Count; i++)
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(openWinlist[i], false);
                WindowInit(openWinlist[i]);
            }
        }
    }

    /// <summary>
    /// Called by OnMenuBtnClick's loop for each window it opens, after OpenWindow.
    /// </summary>
    private void WindowInit(HKUIDefine.WindowType type)
    {
        if (type == HKUIDefine.WindowType.JingJiChangWindow)
        {
        }
    }

    /// <summary>
    /// Looks up the NPC's around point and stores the entry type in
    /// HKApplicationDefine.m_navToNpcType. It then either broadcasts event 1016 with the NPC the
    /// sprite manager holds or starts the hero walking to that point. For example, with [id, 6], if
    /// the hero's target already equals the point and no navigation is running, 1016 fires at once.
    /// If the hero is still navigating there, the request is dropped.
    /// </summary>
    public void NavToTargetNPC(object obj)
    {
        // Precondition: an int array with the NPC id at index 0 and the entry type at index 1.
        int[] vs = obj as int[];
        int npcid = vs[0];
        int entryType = vs[1];
        Table_NpcModel npcData = HKSingletonMonoBehaviour<HKNpcDataManager>.GetInstance().GetNpcDataById(npcid);
        // An unknown id logs and returns before m_navToNpcType is written, so the previous
        // navigation type stays in place.
        if (npcData == null)
        {
            HKDebug.LogOrange("找不到寻路npcid " + npcid, "HKDEBUG");
            return;
        }
        // npcL is compared by id below to decide between interacting right away and walking.
        HKNpcL npc = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().npcL;

        // The entry type is stored before any branch, so it is set whether the handler interacts,
        // walks or returns during an ongoing navigation.
        HKApplicationDefine.m_navToNpcType = (HKApplicationDefine.NavToNpcType)entryType;
        bool isNavTargeting = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.m_navToTarget;
        // A request for the point the hero already targets never starts a new walk; it either
        // waits out the current navigation or fires the interaction event.
        if (npcData.local_around_point == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.m_targetPosition)
        {
            if (isNavTargeting == true)
            {
                return;
            }
            else
            {
                getInstance().broadcastEvent(1016, npc);
                return;
            }
        }
        // When the held NPC is the requested one, the interaction event fires immediately.
        // Otherwise the hero navigates to the around point, with 8f as the second argument.
        if (npc != null && npc.Data.id == npcData.id)
        {
            getInstance().broadcastEvent(1016, npc);
        }
        else
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.NavToTargetPosition(npcData.local_around_point, 8f);
        }
    }

    //刷新玩家鉴宝信息
    public void RefreshPlayerTreaSure(object obj)
    {
        // FindObjectsOfType returns every active HKPlayerTreaSure in the scene, so all of them
        // refresh, whichever window owns them.
        HKPlayerTreaSure[] treaSures = GameObject.FindObjectsOfType<HKPlayerTreaSure>();
        for (int i = 0; i < treaSures.Length; i++)
        {
            treaSures[i].RefreshShow();
        }
        HKProperty vo = obj as HKProperty;

        // Each window below is fetched with false and refreshed only if it exists and is active.
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.PropertyInfoWindow, false);

        //刷新人物属性
        if (window != null)
        {
            if (window.activeSelf == true)
            {
                HKRolePropertyInfoWindow rolePropertyInfoWindow = window.GetComponent<HKRolePropertyInfoWindow>();
                rolePropertyInfoWindow.RefreshShow();
            }
        }
        //刷新人物装备界面
        window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.EquipWindow, false);
        if (window != null)
        {
            if (window.activeSelf)
            {
                HKEquipWindow equipWin = window.GetComponent<HKEquipWindow>();
                equipWin.RefreshShow();
            }
        }
        //刷新公会三界试炼窗口
        window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.GuildTeamWindow, false);
        if (window != null)
        {
            if (window.activeSelf)
            {
                HKGuildTeamWindow teamWindow = window.GetComponent<HKGuildTeamWindow>();
                // These returns leave the whole method, not just this block. When the boss panel
                // or its reset tips are hidden, the QueromitCityWindow update and CheckPeerage
                // below are skipped.
                if (!teamWindow.guildBossObj.gameObject.activeInHierarchy) return;
                if (!teamWindow.guildBossObj.resetLevelTips.gameObject.activeInHierarchy) return;
                teamWindow.guildBossObj.resetLevelTips.SetCoin();
            }
        }

        // This window is checked through IsOpen on the base window class rather than through
        // activeSelf.
        HKUIWindowBase queromitWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUIWindowBase>(HKUIDefine.WindowType.QueromitCityWindow, false);
        if (queromitWindow != null && queromitWindow.IsOpen)
        {
            queromitWindow.OnUpdateInfo();
        }


        // Runs last, after the window refreshes, and only when the guild team checks above did not
        // return.
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckPeerage();
    }

    /// <summary>
    /// The payload is an int array. Element 0 is the signed power change shown in the tip, and
    /// element 1 is passed as the first argument of sendPowerChangeMsg.
    /// </summary>
    public void autoEquipOver(object obj)
    {
        if (obj == null)
        {
            return;
        }
        int[] vals = obj as int[];
        // An empty array or a zero change means there is nothing to report, so no tips or window
        // refresh follow.
        if (vals.Length == 0 || vals[0] == 0)
        {
            return;
        }
        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendPowerChangeMsg(vals[1], vals[0], true);
        // A positive change gets an explicit plus sign; a negative one already carries its minus
        // when joined to the text, so the second message leaves the sign out. For example, 120
        // shows ATK Power+120 and -35 shows ATK Power-35 inside the color tags.
        if (vals[0] > 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("ATK Power+[77e8ef]" + vals[0] + "[-]", false);
        }
        else
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("ATK Power[77e8ef]" + vals[0] + "[-]", false);
        }
        // The equip window refreshes and plays its change action only when active. The pack
        // window's tip check runs whenever that window exists, visible or not.
        HKEquipWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKEquipWindow>(HKUIDefine.WindowType.EquipWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.CheckTip();
            win.RefreshShow();
            win.playChangeEquipAction();
        }
        HKPackWindow packWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKPackWindow>(HKUIDefine.WindowType.BagWindow, false);
        if (packWindow != null)
        {
            packWindow.CheckTip();
        }

    }

    //采集装备完成
    void GetGatherEquipReward(object obj)
    {
        // The payload is the list of gathered equipment. The auto-put-on flag is cleared
        // unconditionally, before the list is inspected.
        List<HKGatherEquipVo> data = obj as List<HKGatherEquipVo>;
        HKApplicationDefine.autoPutOnEquip.isAutoPutOnIng = false;
        // A power change is reported only when more than one item was gathered. The gap is
        // absolute, so a drop from 1500 to 1400 and a rise from 1400 to 1500 both report 100, with
        // the earlier power as the base.
        if (data.Count > 1)
        {
            int power = HKApplicationDefine.autoPutOnEquip.beforePower;
            int newPower = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.power;
            int gap = Mathf.Abs(newPower - power);
            if (gap != 0)
            {
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendPowerChangeMsg(power, gap, true);
            }

        }
        // The gather window gets the same list, and the equip window refreshes only if active.
        // CheckMainMenu_Bag runs last on every path.
        HKGatherEquipWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKGatherEquipWindow>(HKUIDefine.WindowType.GatherEquipWindow, false);
        if (win != null)
        {
            win.RefreshData(data);
        }
        HKEquipWindow win1 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKEquipWindow>(HKUIDefine.WindowType.EquipWindow, false);
        if (win1 != null && win1.gameObject.activeInHierarchy)
        {
            win1.CheckTip();
            win1.RefreshShow();
        }

        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckMainMenu_Bag();
    }

    /// <summary>
    /// Handles the role list: an empty array leads to role creation, and a non-empty one fills the
    /// role selection window before showing it.
    /// </summary>
    public void roleListBack(object obj)
    {
        if (obj == null)
        {
            return;
        }
        HKHeroData[] vData = obj as HKHeroData[];
        if (vData.Length == 0)
        {
            // Opens the create window first, then fetches it with true so OpenWindow(false) can be
            // called on its HKCreateRoleWindow_New component when present.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.CreateHeroWindow, false);
            GameObject window1 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.CreateHeroWindow, true);
            HKCreateRoleWindow_New crw1 = window1.GetComponent<HKCreateRoleWindow_New>();
            if (crw1 != null)
            {
                crw1.OpenWindow(false);
            }
        }
        else
        {
            // The selection window is instantiated and given the list before OpenWindow, so
            // SetRoleList has run by the time it is opened.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().InstanceWindow(HKUIDefine.WindowType.SelectRole);
            HKUISelectRoleWindow uisr = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKUISelectRoleWindow>(HKUIDefine.WindowType.SelectRole, true);
            if (uisr != null)
            {
                uisr.SetRoleList(vData);
            }
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SelectRole, false);
        }
    }

    //创建角色成功
    public void createroleDataBack(object obj)
    {
        // Makes the newly created hero the selected one, then sends the join-game request and
        // shows a waiting window while it is pending.
        if (obj == null)
        {
            return;
        }
        HKHeroData vData = obj as HKHeroData;
        //进入游戏
        HKSpriteManager.heroId = vData.id;
        HKSpriteManager.selectedHeroOcc = (HKSpriteDefine.HKPlayerState)vData.occupation;

        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data = vData;
        // LocalId is the string form of the id; for example, 1024 becomes "1024".
        HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.LocalId = HKSpriteManager.heroId + "";
        //以上是角色数据

        HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().firstBuild = true;
        // The join request reads the static heroId assigned above, so those assignments must come
        // first.
        HKRequestManager.getInstance().reqJoinGame(HKSpriteManager.heroId);
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow("Entering Game.....");
    }

    //删除脚色成功
    public void deleteRoleDataBack(object obj)
    {
        if (obj == null)
        {
            return;
        }
        // The payload is an int array whose element 0 is handed to the selection window's
        // deleteHeroDataBack. The object returned by OpenWindow is used directly to reach that
        // component.
        int[] result = obj as int[];
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.SelectRole, false);
        win.GetComponent<HKUISelectRoleWindow>().deleteHeroDataBack(result[0]);
    }

    public void ShowInstanceDes(object _obj)
    {
        // Acts only while the world map is present and active; the boxed int payload is the
        // instance id.
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
        if (window == null || window.activeInHierarchy == false) return;
        int instanceId = (int)_obj;
        // The description is configured with SetShowInfo before its window opens. The map's items
        // for that instance are then hidden with false; HideInstanceDiscribe later shows them
        // again with true.
        GameObject window1 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, true);
        HKIntanceDescribe vIntanceDescribe = window1.GetComponent<HKIntanceDescribe>();
        vIntanceDescribe.SetShowInfo(instanceId);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, false);

        GameObject vWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
        if (vWindow != null && vWindow.activeSelf)
        {
            vWindow.GetComponentInChildren<HKChapterWindowManager>().ShowOrHideAllInstanceItem(instanceId, false);
        }
    }

    public void QuickAttackOfMoRi(object _obj)
    {
        // Acts only if the branch instance window is active and has its quick attack reward panel.
        // It updates the window, shows the panel, and fills it with the entry under key 1 of the
        // chapter manager's reward dictionary when that key exists.
        GameObject isOpen = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.BranchInstanceWindow, false);
        if (isOpen != null && isOpen.activeInHierarchy)
        {
            HKBranchInstanceWindow win = isOpen.GetComponent<HKBranchInstanceWindow>();
            HKUIBranchQuiackAttackAward vUi = win.branchQuiackAttackAward;
            if (vUi != null)
            {
                win.OnUpdateInfo();
                vUi.gameObject.SetActive(true);
                HKInstanceQuickAttackReward defaultInstamceInfo;
                if (HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().m_quickAttackRewardDic.TryGetValue(1, out defaultInstamceInfo))
                {
                    vUi.ShowRewardItems(defaultInstamceInfo);
                }
            }
        }
    }

    //隐藏关卡描述
    public void HideInstanceDiscribe(object _obj)
    {
        int instanceId = (int)_obj;
        // Both windows are fetched with true before the flag check, and the describe component is
        // read from the first one.
        GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, true);
        GameObject window1 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap, true);
        HKIntanceDescribe m_IntanceDescribe = window.GetComponent<HKIntanceDescribe>();
        // The m_openLayerOfQuick flag picks the closing path. On both paths, while the world map
        // is active and the quick attack layer shows, the describe window goes back to its enter
        // layer instead of closing.
        if (HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_openLayerOfQuick)
        {
            if (window1 != null && window1.activeSelf)
            {
                if (m_IntanceDescribe.m_quickAttackLayer.gameObject.activeSelf)
                {
                    m_IntanceDescribe.OpenEnterInstanceLayer();
                }
                else
                {
                    // Lifts the JoyPanel ban, closes both windows, and clears the flag, so the
                    // next call takes the other path.
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe, true);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WorldMap, true);
                    HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_openLayerOfQuick = false;
                }
            }
        }
        else
        {
            if (window1 != null && window1.activeSelf)
            {
                if (m_IntanceDescribe.m_quickAttackLayer.gameObject.activeSelf)
                {
                    m_IntanceDescribe.OpenEnterInstanceLayer();
                }
                else
                {
                    // Closes through BackAddCloseWindow and shows the map's items for this
                    // instance again, reversing ShowInstanceDes.
                    m_IntanceDescribe.BackAddCloseWindow();
                    window1.GetComponentInChildren<HKChapterWindowManager>().ShowOrHideAllInstanceItem(instanceId, true);
                }
            }
        }
    }

    public void RefreshMercenIndexs(object _obj)
    {
        // The mercenary window's fight panel is cleared with SetData(null) only when active. The
        // recommended battle window, if active, refreshes its list before its index.
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenWindow, true);
        MercenGoFight goDetailWin = win.GetComponent<HKMercenWindowManager>().fightWin;
        if (goDetailWin != null)
        {
            if (goDetailWin.gameObject.activeInHierarchy)
            {
                goDetailWin.SetData(null);
            }
        }

        GameObject getwin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.TuiJianMercenBattleWindow, false);
        if (getwin != null && getwin.activeSelf)
        {
            HKTuiJinMercenBattleWindow tjwindow = getwin.GetComponent<HKTuiJinMercenBattleWindow>();
            tjwindow.RefreshTuiJianMercenList();
            tjwindow.RefreshMercenIndex();
        }
    }

    public void RefreshMercenUpdateLayer(object _obj)
    {
        // Closes the waiting window, then opens the mercenary window and refreshes its tunshi
        // panel with the net data's tunshi_Mercen if that panel is active.
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        GameObject win1 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenWindow, false);
        HKMercenWindowManager merceninstanceWin = win1.GetComponent<HKMercenWindowManager>();
        if (merceninstanceWin.tunshiWin.gameObject.activeInHierarchy)
        {
            merceninstanceWin.tunshiWin.Refresh(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().tunshi_Mercen);
        }
    }

    //佣兵升级后上阵界面
    public void RefreshMercenInfo(object _obj)
    {
        // For each index in the payload list, removes the model entry found with first argument 0
        // and that index. The GetModelBaseData check skips indexes that have no entry.
        List<int> indexs = _obj as List<int>;
        for (int i = 0; i < indexs.Count; i++)
        {
            int index = indexs[i];
            HKDungeonModelBaseData dungeonMercen = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.GetModelBaseData(0, index);
            if (dungeonMercen != null)
            {
                HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.RemoveModelData(0, index);
            }
        }
    }

    //佣兵碰撞体开关
    public void SetMercenPitCollider(object _obj)
    {
    }

    public void EnlistMercenDataBack(object _obj)
    {
        // Refreshes the mercenary list window only if it is active.
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenListWindow, true);
        if (win != null && win.activeInHierarchy)
        {
            HKMercenListWindow merWindow = win.GetComponent<HKMercenListWindow>();
            merWindow.Refresh();
        }
    }

    public void OpenTaskList(object _obj)
    {
        // Button_TaskGuide closes every window and then opens the guide task window. Any other
        // name, including null from a non-string payload, sets the task list's tween flag and is
        // rebroadcast as event 1109 with that name.
        string open_btnName = _obj as string;
        if (open_btnName == "Button_TaskGuide")
        {
            //新手任务
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GuideTaskWindow, false);
        }
        else
        {
            HKTaskListWindow.showTweenEffect = true;
            getInstance().broadcastEvent(1109, open_btnName);
        }
    }

    public void LoginState(object _obj)
    {
        if (_obj == null)
        {
            return;
        }
    }

    public void openPvpJingJiChang(object _obj)
    {
        // The mode is chosen by exact, case-sensitive text; unknown strings match no branch and do
        // nothing.
        string obj = _obj as string;
        if (obj.Equals("1v1"))
        {
            // 1v1 needs a hero level of at least SystemOpenLevel. For example, with an open level
            // of 20, a level 19 hero gets the dialog and the method returns, while a level 20 hero
            // opens the match window.
            if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level < HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().SystemOpenLevel)
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow(null, "您的等级不足" + HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>.GetInstance().SystemOpenLevel + "级,无法参与1V1竞技场!", null);
                return;
            }
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JingJiChang1V1MathWindow, false);
        }
        else if (obj.Equals("Ladder"))
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.LadderWindow, false);
        }
        else if (obj.Equals("leitai"))
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow(null, "Locked!", null);
        }
        else if (obj.Equals("liesha"))
        {
            HKRequestManager.getInstance().EnterWorldBossScene();
        }
    }

    public void MiJingTanXianElementClick(object _obj)
    {
        // Maps a boxed int module id to an action. Unlike OnMenuBtnClick, MiShi here sends a
        // request instead of calling QueRomitManager, and Task_daily and unlisted types do
        // nothing.
        HKModuleDefine.moduleType vtype = (HKModuleDefine.moduleType)((int)_obj);
        switch (vtype)
        {
            case HKModuleDefine.moduleType.Task_daily:
                break;
            case HKModuleDefine.moduleType.ShiLian:
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ShiLianZhiDiWindow, false);
                break;
            case HKModuleDefine.moduleType.MiShi:
                HKDebug.Log("FunctionClick:梅罗密室", "g", "HKDEBUG");
                HKRequestManager.getInstance().reqQueRomitCityInfo();
                break;
            case HKModuleDefine.moduleType.WorldBoss:
                // Same NPC id record and event 1093 broadcast as the WorldBoss menu case.
                HKSingletonMonoBehaviour<HKNpcDataManager>.GetInstance().findNpcIdForMenuBtn = HKApplicationDefine.OpenWorldBossForNpcId;
			int[] worldBossParams = new int[]{HKApplicationDefine.OpenWorldBossForNpcId, 6};
			getInstance().broadcastEvent(1093, worldBossParams);
                break;
            default:
                break;
        }
    }
}
