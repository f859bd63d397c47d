using System;
using System.Collections.Generic;
using UnityEngine;
using SoyEngine;
using SoyEngine.Proto39;
using SoyEngine.Proto37;
using HKProto;

public partial class HKEventSystem
{
    #region 跳转
    //for task
    public void TodoTaskList(System.Object obj)
    {
        // A null argument ends the call before any window is touched.
        if (obj == null) {
            return;
        }
		// The argument is read as HKTaskViewData; the rest of the method uses either its
		// taskDailyData or its taskId.
		HKTaskViewData data = obj as HKTaskViewData;

        // closeCity stays true unless the gate switch clears it, which it does for link pages
        // 15–19, 22 and 23. When it stays true, the MainCity, MainHeroInfo, JoyPanel and
        // MenuWindow windows are closed before navigating.
        bool closeCity = true;

		// Without daily data the entry is a regular task, and none of the link_page logic below
		// runs. The task list is closed first, then the task is looked up by taskId and handed to
		// QuickTask.
		if (data.taskDailyData == null)
        {
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskListWindow, true);
            HKTaskObjective task = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskById(data.taskId);
            // An unknown task id is only logged, and the task list is already closed by this
            // point.
            if (task == null)
            {
                HKDebug.LogMagenta("支线副本可能出错了 id = " + data.taskId, "HKDEBUG");
                return;
            }

			// The main-line flag from the task's JSON data is passed to QuickTask together with
			// the task id.
			bool mainLine = task.m_taskJsonData.MainLine();
            HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().QuickTask(mainLine, task.m_taskId);
			return;
        }

        // link_page 0 means there is no jump target, so nothing changes and the task list stays
        // open.
        if (data.taskDailyData.model.link_page == 0) {
			return;
		}
       
        // The NPC row for the task is read only by pages 15, 17 and 18 in the second switch, which
        // send its id with event 1093.
        Table_NpcModel m = HKSingletonMonoBehaviour<HKNpcDataManager>.GetInstance().
            GetNpcDataById(data.taskDailyData.model.npc_id);

		// First pass, the gate. A return here leaves every window as it was. Pages 2, 3, 8, 12,
		// 13, 15, 16, 18 and 23 have no check. A value above 23 also passes the gate, matches no
		// case in the second switch, and ends with resultTime -1, so the lists are closed without
		// opening anything.
		int index = data.taskDailyData.model.link_page;
		switch (index)
        {
            // Page 1 goes on only when the Skill module reports open.
            case 1:
                //的英雄
                if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Skill, true))
                {
                    return;
                }
                break;
			case 2:
				//英雄

				break;

			case 3:
				//世界地图

				break;

			case 4:
				// Page 4 requires the ShiLian module to be open.
				if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ShiLian, true))
				{
					return;
				}
				break;

			case 5:
				// Page 5 requires the MiShi module to be open.
				if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.MiShi, true))
				{
					return;
				}
				break;

			case 6:
				//聚坛
				if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.JiTan, true))
                {
					return;
				}

				// Page 6 also needs the player to be in the main city; otherwise a tip is shown
				// and the jump stops.
				if (!CommonTools.IsInMainCity())
				{
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Not allowed to operate");
					return;
				}
				break;

			case 7:
				//竞技场
				if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Pvp1V1, true))
				{
					return;
				}
				break;

			case 8:
				break;

			case 9:
				// Page 9 requires ShuangSheng to be open.
				if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.ShuangSheng, true))
				{
					return;
				}
				break;

			case 10:
				//迷城
				if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Dungeon, true))
				{
					return;
				}
				break;

			case 11:
				// Page 11 checks GemMake, although the second pass opens the Bag module.
				if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.GemMake, true))
				{
					return;
				}
				break;

			case 12:
				//的商城

				break;
			case 13:
				//的聊天

				break;
			case 14:
                //的史诗关卡
                if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.InstacenHard_Open, true))
                {
                    return;
                }

                if (!HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().HaveUnlockHard())
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("No epic stage unlocked");
                    return;
                }
                break;

			case 15:
				//的对话
				closeCity = false;

				break;
			case 16:
				closeCity = false;

				break;

			case 17:
                //的军团boss
                if (!HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().GuildTeamIsStart)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Event locked");
					return;
                }
				closeCity = false;
				break;
			case 18:
				//的对话
				closeCity = false;

				break;

            case 19:
                //的圣光沐浴
                if (!HKApplicationEvent.bathHolyLightActivity)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Event locked");
                    return;
                }
				closeCity = false;

				break;

			case 20:
                //记忆碎片
                if (HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetFuBenDatById(data.taskDailyData.model.done_value) == null)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Stage locked, please challenge previous stage");
                    return;
                }

				break;
			case 21:
				//的世界BOSS
				if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.WorldBoss, true))
				{
					return;
				}
				break;


			case 22:
				// Page 22 is gated on the Recharge module, and it keeps the city HUD up.
				if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Recharge, true))
				{
					return;
				}
				//的充值
				closeCity = false;

				break;

			case 23:
                //的补足金币
				closeCity = false;
				break;

		}
		// Pages that cleared closeCity open dialogs, broadcast an event, move the hero or open
		// recharge, so the city HUD is left visible for them.
		if (closeCity) {
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MainCity, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MainHeroInfo, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MenuWindow, true);
		}

		// Collects the window the jump started from, so it can be passed to AddReopenWindow along
		// with the target window. The task list wins when it is active; the carnival window is
		// checked only otherwise. The list therefore holds at most one entry.
		List<HKUIDefine.WindowType> reopenwindows = new List<HKUIDefine.WindowType>();

		GameObject tasklistwin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.TaskListWindow, false);
		if (tasklistwin != null && tasklistwin.activeSelf) {
			reopenwindows.Add(HKUIDefine.WindowType.TaskListWindow);
		}
		else {
			GameObject carnwin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.CarnivalWindow, false);
			if (carnwin != null && carnwin.activeSelf) {
				reopenwindows.Add(HKUIDefine.WindowType.CarnivalWindow);
			}
		}

        int resultTime = -1; //-1表示都不执行，0 表示执行前半段，1表示后半段

        // Second pass, navigation. It uses the same link_page value, so only pages that passed the
        // gate get here.
        switch (data.taskDailyData.model.link_page)
        {
			case 1:
				// Pages 1 and 8 both open the Skill module and register against SkillWindow.
				OnMenuBtnClick(HKModuleDefine.moduleType.Skill);

				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
					HKUIDefine.WindowType.SkillWindow, reopenwindows,false);
				break;
			case 2:
				OnMenuBtnClick(HKModuleDefine.moduleType.Bag);

				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
					HKUIDefine.WindowType.HeroDetailedInfoWindow, reopenwindows, false);
				break;
			case 3:
				// Sets the global CurrentChapterId to the newest unlocked default chapter. If the
				// world map already exists, it is switched to normal difficulty before
				// OnMenuBtnClick opens it.
				HKApplicationDefine.CurrentChapterId = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().NewestUnlockDefaultChapterId();

				GameObject worldMap3 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap);
				if (worldMap3 != null)
				{
					HKChapterWindowManager chapterWindowManager = worldMap3.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
					if (chapterWindowManager != null)
					{
						chapterWindowManager.SelectDifficulty(false);
					}
				}

				OnMenuBtnClick(HKModuleDefine.moduleType.worldMap);

				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
					HKUIDefine.WindowType.WorldMap, reopenwindows,false);
				break;
			case 4:
				OnMenuBtnClick(HKModuleDefine.moduleType.ShiLian);

                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.ShiLianZhiDiWindow, reopenwindows,false);
                break;
			case 5:
				// Page 5 opens MiShi without registering any reopen window, unlike the other
				// module pages.
				OnMenuBtnClick(HKModuleDefine.moduleType.MiShi);
				break;
			case 6:
				OnMenuBtnClick(HKModuleDefine.moduleType.JiTan);

				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.MercenRecruitWindow, reopenwindows, false);
                break;
			case 7:
                OnMenuBtnClick(HKModuleDefine.moduleType.JingJiChang);

				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.JingJiChangWindow, reopenwindows, false);
                break;
			case 8:
                //英雄技能
                OnMenuBtnClick(HKModuleDefine.moduleType.Skill);

                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.SkillWindow, reopenwindows, false);
                break;
			case 9:
                //虚空宝物
                OnMenuBtnClick(HKModuleDefine.moduleType.ShuangSheng);

                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.TrunedWindow, reopenwindows, false);
                break;
			case 10:
                OnMenuBtnClick(HKModuleDefine.moduleType.Dungeon);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.DungeonWindow, reopenwindows, false);
                break;
			case 11:
				//背包
				OnMenuBtnClick(HKModuleDefine.moduleType.Bag);

				// After the bag opens, BagWindow is switched to tab 4 if it already exists. The
				// reopen is registered against HeroDetailedInfoWindow, the same as page 2.
				GameObject temp = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.BagWindow, false);
                if (temp != null)
                {
                    HKPackWindow pack = temp.GetComponent<HKPackWindow>();
                    if (pack != null)
                    {
                        pack.ChangeTab(4);
                    }
                }

                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.HeroDetailedInfoWindow, reopenwindows,false);
				break;
			case 12:
                OnMenuBtnClick(HKModuleDefine.moduleType.Mall);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.ShopWindow, reopenwindows,false);
                break;
			case 13:
                // Chat is opened directly through the UI manager rather than through
                // OnMenuBtnClick.
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(
                    HKUIDefine.WindowType.ChatWindow);
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
					HKUIDefine.WindowType.ChatWindow, reopenwindows,false);
				break;
			case 14:
				// This mirrors page 3, but with the newest unlocked difficult chapter and
				// SelectDifficulty(true).
				HKApplicationDefine.CurrentChapterId = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().NewestUnlockDifficultChapterId();

				GameObject worldMap13 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap);
				if (worldMap13 != null) {
					HKChapterWindowManager chapterWindowManager = worldMap13.GetComponent<HKWorldWindowManager>().m_chapterWindowManager;
					if (chapterWindowManager != null) {
						chapterWindowManager.SelectDifficulty(true);
					}
				}

				OnMenuBtnClick(HKModuleDefine.moduleType.worldMap);

                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.WorldMap, reopenwindows,false);
                break;
			case 15:
                // Only a player with guildId above 0 gets event 1093 with {npc id, 2} and
                // resultTime 1, which closes the lists. Without a guild, a tip is shown and
                // resultTime 0 keeps them open. Pages 17 and 18 repeat this branch.
                bool guildInit = HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId > 0;
                if (guildInit)
                {
                    resultTime = 1;
                    int[] queryParam = new int[2] { m.id, 2 };
                    getInstance().broadcastEvent(1093, queryParam);
                }
                else
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You don't have guild.");
                    resultTime = 0;
                }
                break;
			case 16:
                // Opens the SP purchase dialog; resultTime 0 leaves the task list open beneath it.
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null, HKBuySpConfirmUI.styleTypeDefine.Sp);
                resultTime = 0;
                break;
			case 17:
                if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId > 0)
                {
                    resultTime = 1;
                    int[] queryParam = new int[2] { m.id, 2 };
                    getInstance().broadcastEvent(1093, queryParam);
                }
                else
                {
                    resultTime = 0;
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You don't have guild.");
                }
                break;
			case 18:
                if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId > 0)
                {
                    resultTime = 1;
                    int[] queryParam = new int[2] { m.id, 2 };
                    getInstance().broadcastEvent(1093, queryParam);
                }
                else
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("You don't have guild.");
                    resultTime = 0;
                }
                break;
			case 19:
                // The hero is sent toward a point from RandorVector3, with 8f as the second
                // argument, and both lists then close.
                resultTime = 1;

                Vector3 vector = data.RandorVector3();
                HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.NavToTargetPosition(vector, 8f);
                break;
			case 20:
                HKFuBenItemData fubendata = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().GetFuBenDatById(data.taskDailyData.model.done_value);
                if (fubendata == null)
                {
                    HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Stage locked, please challenge previous stage");
                    return;
                }

                // instance_type 1 opens the world map at that instance, and type 2 opens the
                // branch instance window at its page. Any other type opens nothing, yet resultTime
                // stays -1 and the lists still close.
                if (fubendata.m_instanceData.instance_type == 1)//主线
                {
                    OpenWorldMapByInstanceId(data.taskDailyData.model.done_value);
                }
                else if(fubendata.m_instanceData.instance_type == 2)//支线
                {
                    GameObject winObj = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.BranchInstanceWindow);
                    HKBranchInstanceWindow instanceWin = winObj.GetComponent<HKBranchInstanceWindow>();
                    instanceWin.JumpPageByInstanceId(data.taskDailyData.model.done_value);
                }
                break;
			case 21:
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.WorldBossWindow);
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddReopenWindow(
                    HKUIDefine.WindowType.WorldBossWindow, reopenwindows, false);
                break;
			case 22:
				// Recharge opens and resultTime 0 keeps the task list open.
				OnMenuBtnClick (HKModuleDefine.moduleType.Recharge);
				resultTime = 0;
                break;
			case 23:
                //执行一次弹出界面
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null, HKBuySpConfirmUI.styleTypeDefine.Gold);
                resultTime = 0;
                break;

		}
        // resultTime 1 closes both lists with the true flag. -1, the default for pages that just
        // open a module, uses the one-argument CloseWindow. 0 leaves both open.
        if (resultTime == 1)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskListWindow, true);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CarnivalWindow, true);
        }else if(resultTime == -1){
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskListWindow);
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.CarnivalWindow);
        }else if(resultTime == 0){
            //第一阶段的是不关的
        }

    }

    public void OnOtherPlayerClick(System.Object _obj)
    {
        // Nothing happens, not even clearing the selection, while the LockTarget module is closed.
        if (!HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.LockTarget)) {
            return;
        }

        // The previous target's highlight is hidden first, so at most one sprite shows as
        // selected.
        if (lastLockTarget != null)
        {
            lastLockTarget.HideSelected();
        }

        // An argument that is null or not an HKSpriteL clears the selection and closes the menu.
        lastLockTarget = _obj as HKSpriteL;

        if (lastLockTarget == null) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.LockTargetMenuWindow, true);
            return;
        }
        // The menu is built only while the main city window exists, because its
        // LockTargetMenuContainer is the menu's parent.
        HKCityMainWindowLayer cityWin = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKCityMainWindowLayer>(HKUIDefine.WindowType.MainCity, false);
        if (cityWin != null) {
            HKLockTargetMenuWindow loockMenu = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKLockTargetMenuWindow>(HKUIDefine.WindowType.LockTargetMenuWindow, false);
            if (loockMenu != null)
            {
                // Menu order: LookTarget, then MakingFriend for non-friends, SendMsg, GuildInvite
                // when in a guild with recruit rights, Duel, and Forbidden. For example, a
                // non-friend seen by a player without a guild gets five entries.
                List<LockTargetMenuAction> actList = new List<LockTargetMenuAction>();

                actList.Add(LockTargetMenuAction.LookTarget);

                if (!HKSingletonMonoBehaviour<HKFriendsListDataManager>.GetInstance().Exist_Friend(lastLockTarget.Data.id))
                {
                    actList.Add(LockTargetMenuAction.MakingFriend);
                }

                actList.Add(LockTargetMenuAction.SendMsg);


                if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().guildId > 0) {
                    //有公会
                    if (HKSingletonMonoBehaviour<HKGuildNetData>.GetInstance().IsManagerForRecruit(false))
                    {
                        //可以邀请
                        actList.Add(LockTargetMenuAction.GuildInvite);
                    }
                }
                
                actList.Add(LockTargetMenuAction.Duel);

                actList.Add(LockTargetMenuAction.Forbidden);

                // A friend record is built from the sprite's data to feed the menu; onLine is set
                // true no matter what.
                HKFriendVo friend = new HKFriendVo();
                friend.player_id = lastLockTarget.Data.id;
                friend.player_name = lastLockTarget.Data.m_name_i18n;
                friend.player_level = (int)lastLockTarget.Data.level;
                friend.player_job = (HKSpriteDefine.HKPlayerState)lastLockTarget.Data.occupation;
                friend.onLine = true;
                loockMenu.SetData(cityWin.LockTargetMenuContainer, friend, actList);
            }
        }


    }

    public void openChatWin(System.Object obj)
    {
        // The argument is unboxed as int, so any other boxed type throws InvalidCastException. Id
        // 0 is warned about and skipped.
        int targetId = (int)obj;
        if (targetId == 0)
        {
            HKDebug.Warring("聊天目标玩家ID为 0", "HKDEBUG");
            return;
        }
        HKContactsData contacts = null;
        // A known contact opens the chat window anchored on that player. An unknown one only sends
        // AddLinkMan, and no window opens here.
        if(HKSingletonMonoBehaviour<HKChatDataManager>.GetInstance().privateChatData.TryGetValue(targetId,out contacts))
        {
            HKChatWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKChatWindow>(HKUIDefine.WindowType.ChatWindow);
            if (win != null)
            {
                win.contactsUI.AnchorPlayer(targetId);
            }
            
        }
        else{
            HKRequestManager.getInstance().AddLinkMan(targetId);
        }
    }

    /// <summary>
    /// 关闭模式窗口，同时打开摇杆
    /// </summary>
    /// <param name="_obj"></param>
    public void CloseModelOpen(System.Object _obj)
    {
        // The joystick panel is reopened only when HasOpenModelWindow reports that none remain.
        bool hasModel = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().HasOpenModelWindow();
        if (!hasModel) {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel);
        }
    }
    #endregion

	//增加了各种资源不足的处理
	public void TreaSureItemClick(System.Object _obj)
    {
        // The argument is unboxed to int and then cast to the enum; values with no case fall to
        // default and do nothing.
        HKTreaSureDefine.TreaSureType type = (HKTreaSureDefine.TreaSureType)(int)_obj;
        switch (type)
        {
            case HKTreaSureDefine.TreaSureType.None:
            {
                break;
            }
            // The SP, PVPVigor, DiceNum and Gold cases each open the purchase dialog in the
            // matching style.
            case HKTreaSureDefine.TreaSureType.SP:
            {
                HKDebug.Log("点击体力按钮","g","HKDEBUG");
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.Sp);
                break;
            }
            case HKTreaSureDefine.TreaSureType.PVPVigor:
            {
                HKDebug.Log("点击精力按钮","g","HKDEBUG");
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.PVPVigor);
                break;
            }
            case HKTreaSureDefine.TreaSureType.DiceNum:
            {
                HKDebug.Log("点击梅罗密室筛子按钮","g","HKDEBUG");
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.Dice);
                break;
            }
            case HKTreaSureDefine.TreaSureType.Gold:
            {
                HKDebug.Log("点击金币按钮","g","HKDEBUG");
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.Gold);
                break;
            }
            case HKTreaSureDefine.TreaSureType.Diamond:
            {
                // Diamond does not open a dialog here; it requests recharge info from the server.
                HKRequestManager.getInstance().reqRechargeInfo();
                break;
            }
            case HKTreaSureDefine.TreaSureType.Setting:
            {
                HKDebug.Log("点击配置按钮","g","HKDEBUG");
                // Every window is closed before the settings window opens, so settings is left as
                // the only open window.
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().closeAllWindow();
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GameSettingWindow);
                break;
            }
            default:
            {
                break;
            }

        }
    }

    /// <summary>
    /// 主界面不足的提示资源
    /// </summary>
    /// <param name="_obj"></param>
    public void TreaSureBGClick(System.Object _obj)
    {
        // Unlike TreaSureItemClick, SP and DiceNum here open the recovery UI, while PVPVigor and
        // Gold open the purchase dialog. Diamond, Setting, EXP, Honor, Integral and GuildMoney do
        // nothing.
        HKTreaSureDefine.TreaSureType type = (HKTreaSureDefine.TreaSureType)(int)_obj;
        switch (type)
        {
            case HKTreaSureDefine.TreaSureType.None:
            {
                break;
            }
            case HKTreaSureDefine.TreaSureType.PVPVigor:
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.PVPVigor);
                break;
            }

            //资源不足提示
            case HKTreaSureDefine.TreaSureType.SP:
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openRecoverSpUI(null,HKBuySpConfirmUI.styleTypeDefine.Sp);
                break;
            }
            case HKTreaSureDefine.TreaSureType.DiceNum:
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openRecoverSpUI(null,HKBuySpConfirmUI.styleTypeDefine.Dice);
                break;
            }
            case HKTreaSureDefine.TreaSureType.Gold:
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.Gold);
                break;
            }
            case HKTreaSureDefine.TreaSureType.Diamond:
            {
                break;
            }
            case HKTreaSureDefine.TreaSureType.Setting:
            {
                break;
            }
            case HKTreaSureDefine.TreaSureType.EXP:
            {
                break;
            }
            case HKTreaSureDefine.TreaSureType.Honor:
            {
                break;
            }
            case HKTreaSureDefine.TreaSureType.Integral:
            {
                break;
            }
            case HKTreaSureDefine.TreaSureType.GuildMoney:
            {
                break;
            }
            default:
            {
                break;
            }
        }
    }

    public void OnOpenBuyUI(System.Object _obj)
    {
        // Mirrors TreaSureItemClick for SP, PVPVigor, DiceNum and Gold. Diamond opens the recharge
        // confirm with DiamondMissingCallBack, and Setting falls to default.
        HKTreaSureDefine.TreaSureType type = (HKTreaSureDefine.TreaSureType)(int)_obj;
        switch (type)
        {

            case HKTreaSureDefine.TreaSureType.SP:
            {
                HKDebug.Log("体力不足","g","HKDEBUG");
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.Sp);
                break;
            }
            case HKTreaSureDefine.TreaSureType.PVPVigor:
            {
                HKDebug.Log("精力不足","g","HKDEBUG");
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.PVPVigor);
                break;
            }
            case HKTreaSureDefine.TreaSureType.DiceNum:
            {
                HKDebug.Log("密室筛子不足","g","HKDEBUG");
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.Dice);
                break;
            }
            case HKTreaSureDefine.TreaSureType.Gold:
            {
                HKDebug.Log("金币不足","g","HKDEBUG");
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null,HKBuySpConfirmUI.styleTypeDefine.Gold);
                break;
            }
            case HKTreaSureDefine.TreaSureType.Diamond:
            {
                HKDebug.Log("钻石不足","g","HKDEBUG");
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openRechargeConfirmUI(DiamondMissingCallBack);
                break;
            }
            default:
            {
                break;
            }

        }
    }

    public void CloseSomeWindow(System.Object _obj)
    {
        // Only SkillWindow acts: it closes, then the city manager refreshes its spell tip.
        // DungeonWindow and every other type are ignored.
        HKUIDefine.WindowType type = (HKUIDefine.WindowType)(int)_obj;
        switch (type)
        {
            case HKUIDefine.WindowType.SkillWindow:
            {
                HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SkillWindow, true);
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().SpellLayerNewTips();           
              break;
            }
            case HKUIDefine.WindowType.DungeonWindow:
            {

                break;
            }
        }
    }

    public void EnterInstance(System.Object _obj)
    {
        // An id with no instance model returns silently.
        int id = (int)_obj;
        HKInstanceModel instanceModel = HKSingletonMonoBehaviour<HKInstanceModelManager>.GetInstance().GetInstanceModelById(id);
        if(instanceModel == null)
        {
            return;
        }
        // Energy is truncated to int before the comparison. For example, energy 5 against
        // cost_physical 6 opens the SP purchase dialog, and no enter request is sent.
        int physical = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.energy;
        if (physical < instanceModel.cost_physical)
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openBuySpConfirmUI(null, HKBuySpConfirmUI.styleTypeDefine.Sp);
            return;
        }

        // The unlock effect on the world map's chapter view is hidden before entering.
        GameObject worldMapWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.WorldMap);
        HKWorldWindowManager worldMapManager = worldMapWindow.GetComponent<HKWorldWindowManager>();
        worldMapManager.m_chapterWindowManager.HideUnlockEffect();

		//必须删除 任务
		List<HKUIDefine.WindowType> deleteWin = new List<HKUIDefine.WindowType>() { HKUIDefine.WindowType.TaskListWindow};
		// TaskListWindow is taken out of the windows registered to reopen with WorldMap.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveReopenWindow(HKUIDefine.WindowType.WorldMap, deleteWin);

        HKAudio.Play("Sound_UI_Fx_EnterGuanQiaButton");
        //获取对应的挑战副本主id
        HKTaskObjective task = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetMainTaskObjectiveOfInstanceBylId(id);
		// If a main task owns this instance, it becomes m_currentTaskId and its instance_config_id
		// is sent. Otherwise the model's defence_instance_config_id is sent.
		if (task != null)
		{
			HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_currentTaskId = task.m_taskJsonData.id;
			HKRequestManager.getInstance().reqInstanceEnter(id, task.m_taskJsonData.instance_config_id);
		}
		else
		{
			HKRequestManager.getInstance().reqInstanceEnter(id, instanceModel.defence_instance_config_id);
		}
	}
}
