/*
 * Handles the events raised when the player interacts with an NPC: opening its dialogue, clicking
 * one of the dialogue's job buttons, and closing it. OpenNpcDialogueWindow stores the NPC as
 * HKSpriteManager's current npcL, and clickNpcJobsButton later reads it for the task codes.
 * OpenNpcDialogueWindow also reads the global HKApplicationDefine.m_navToNpcType to see why the
 * hero walked to this NPC, and most branches set it back to Run. Unless a branch returns early, it
 * then enlarges the NPC's head icon and attaches a tap handler, and closeNpcDialogueWindow undoes
 * both.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;

public partial class HKEventSystem
{
	/// <summary>
	/// Picks an action from the string form of obj. A null obj and any unlisted code do nothing,
	/// and codes 1 to 4 only write a log line.
	/// </summary>
	public void clickNpcJobsButton(System.Object obj)
	{
		if (obj == null)
			return;

		// Matching is on text, so a boxed int 5 and the string "5" both give "5" and open the
		// guild submit branch.
		string v = obj.ToString ();
		if (v == "1") {
			HKDebug.Log ("宝石镶嵌", "g", "HKDEBUG");
		} else if (v == "2") {
			HKDebug.Log ("宝石合成", "g", "HKDEBUG");
		} else if (v == "3") {
			HKDebug.Log ("装备强化", "g", "HKDEBUG");
		} else if (v == "4") {
			HKDebug.Log ("暗影地牢入口", "g", "HKDEBUG");
		} else if (v == "101") {//任务-前往击杀
			// The dialogue window is closed before the task flow starts, and code 102 does the
			// same.
			HKNpcDialogueWindow window_n = HKUIManager.GetInstance ().GetWindow<HKNpcDialogueWindow> (HKUIDefine.WindowType.NpcDialogueWindow, true);
			window_n.close ();
			HKNpcL npc0 = HKSpriteManager.GetInstance ().npcL;
			if (npc0 != null) {
				// Code 101 passes 1 here and calls NpcDialogue(1), while 102 passes 0 and calls
				// NpcDialogue(-1). If npcL is null, m_currentTaskId keeps its old value, but
				// NpcDialogue still runs.
				HKTaskObjective taskObjective = HKTaskManager.GetInstance ().GetTaskObjectiveByNpcId (npc0.Data.id, 1);
				HKTaskManager.GetInstance ().m_currentTaskId = taskObjective.m_taskJsonData.id;
			}
			HKTaskManager.GetInstance ().NpcDialogue (1);
		} else if (v == "102") {//任务-前往视察
			HKNpcDialogueWindow window_n = HKUIManager.GetInstance ().GetWindow<HKNpcDialogueWindow> (HKUIDefine.WindowType.NpcDialogueWindow, true);
			window_n.close ();
			HKNpcL npc1 = HKSpriteManager.GetInstance ().npcL;
			if (npc1 != null) {
				HKTaskObjective taskObjective = HKTaskManager.GetInstance ().GetTaskObjectiveByNpcId (npc1.Data.id, 0);
				HKTaskManager.GetInstance ().m_currentTaskId = taskObjective.m_taskJsonData.id;
			}
			HKTaskManager.GetInstance ().NpcDialogue (-1);
		} else if (v == "5") {//公会任务-提交任务
			HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildGetWindow, 0);
		} else if (v == "6") {//公会任务-加入公会
			//进入公会已经存在
			if (HKGuildNetData.GetInstance ().guildId > 0) return;
			HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildGetWindow, 1);
		} else if (v == "7") {//公会任务-贡献任务
			// Codes 7, 8, 9 and 11 store NpcDialogueWindow in openFirstLevelGuildWinForWin, while
			// codes 10, 12 and 13 store it in openTwoLevelGuildWinForWin before opening their
			// guild window.
			HKGuildNetData.GetInstance ().openFirstLevelGuildWinForWin = HKUIDefine.WindowType.NpcDialogueWindow;
			// A positive guildId opens the manage window, and zero or less opens the join window.
			// Code 6 uses the same test to return without opening anything.
			if (HKGuildNetData.GetInstance ().guildId > 0)
				HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildManageWindow, null);
			else
				HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildGetWindow, null);
		} else if (v == "8") {//公会任务-祭坛
			HKGuildNetData.GetInstance ().openFirstLevelGuildWinForWin = HKUIDefine.WindowType.NpcDialogueWindow;
			HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildAltarWindow, null);
		} else if (v == "9") {//公会任务-公会商店
			HKGuildNetData.GetInstance ().openFirstLevelGuildWinForWin = HKUIDefine.WindowType.NpcDialogueWindow;
			HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildShopWindow, null);
		} else if (v == "12") {//公会任务-公会离线福利
			HKGuildNetData.GetInstance ().openTwoLevelGuildWinForWin = HKUIDefine.WindowType.NpcDialogueWindow;
			HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildOfflineRewardsWindow, null);
		} else if (v == "10") {//公会任务-聚魂福利
			HKGuildNetData.GetInstance ().openTwoLevelGuildWinForWin = HKUIDefine.WindowType.NpcDialogueWindow;
			HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildWelfareWindow, null);
		} else if (v == "11") {//公会任务-公会表彰
			HKGuildNetData.GetInstance ().openFirstLevelGuildWinForWin = HKUIDefine.WindowType.NpcDialogueWindow;
			HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildTeamWindow, null);
		} else if (v == "13") {//公会任务-公会大厅
			HKGuildNetData.GetInstance ().openTwoLevelGuildWinForWin = HKUIDefine.WindowType.NpcDialogueWindow;
			HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.GuildHallWindow, null);
		} else if (v == "14") {//竞技场商店
			// Codes 14 and 15 open the same shop window and differ in PvpShop_PayType (3 or 4).
			// Code 14 opens it through HKGuildManage without closing the dialogue, while code 15
			// closes the dialogue first and opens it through HKUIManager.
			HKShopManager.GetInstance().PvpShop_PayType = 3;
			List<HKUIDefine.WindowType> parent = new List<HKUIDefine.WindowType> ();
			parent.Add(HKUIDefine.WindowType.NpcDialogueWindow);
			// Registers the NPC dialogue window as the parent list for the shop window.
			HKUIManager.GetInstance().AddReopenWindow(HKUIDefine.WindowType.JingJiChangShopWindow, parent, false);
			HKGuildManage.OpenGuildWindow (HKUIDefine.WindowType.JingJiChangShopWindow, null);
		} else if (v == "15") {//工会商店
			HKShopManager.GetInstance().PvpShop_PayType = 4;
			HKUIManager.GetInstance ().CloseWindow (HKUIDefine.WindowType.NpcDialogueWindow, true);
			List<HKUIDefine.WindowType> parent = new List<HKUIDefine.WindowType> ();
			parent.Add(HKUIDefine.WindowType.NpcDialogueWindow);
			HKUIManager.GetInstance().AddReopenWindow(HKUIDefine.WindowType.JingJiChangShopWindow, parent, false);
			HKUIManager.GetInstance().OpenWindow (HKUIDefine.WindowType.JingJiChangShopWindow, false);
		}else if (v == "16") {//限购商店
			// Code 16 follows the code 15 pattern for the limited shop but sets no pay type.
			HKUIManager.GetInstance ().CloseWindow (HKUIDefine.WindowType.NpcDialogueWindow, true);
			List<HKUIDefine.WindowType> parent = new List<HKUIDefine.WindowType> ();
			parent.Add (HKUIDefine.WindowType.NpcDialogueWindow);
			HKUIManager.GetInstance ().AddReopenWindow (HKUIDefine.WindowType.LimitTimeShopWindow, parent, false);
			HKUIManager.GetInstance ().OpenWindow (HKUIDefine.WindowType.LimitTimeShopWindow, false);
		}
	}

	//打开NPC对话框
	public void OpenNpcDialogueWindow (System.Object obj)
	{
		HKDebug.Log ("视图打开对话窗口", "g", "HKDEBUG");
		// A non-HKNpcL argument gives null here, and that null is still stored as the current
		// npcL.
		HKNpcL tempNpcL = obj as HKNpcL;
		HKSpriteManager.GetInstance ().npcL = tempNpcL;
		HKHeroL hero = HKSpriteManager.GetInstance ().Hero;
		HKSpriteManager.GetInstance ().ResetAllNpclEnterState(HKSpriteManager.GetInstance ().npcL);
		// The switch uses the pending navigation intent. Task_Daily, LiveNess, MoreStrong and Nav
		// always consume it by setting Run. Task, ItemFrom and FindNpc consume it only when this
		// NPC matches their target, so NPCs passed on the way leave the intent pending.
		switch (HKApplicationDefine.m_navToNpcType) {
		case HKApplicationDefine.NavToNpcType.Task:
			int taskId_c = HKTaskManager.GetInstance ().m_currentTaskId;
			int taskId_n = HKTaskManager.GetInstance ().TaskIdWithNpc (tempNpcL.Data.id);

			// If this NPC's task differs from the current task, the method returns with the intent
			// still Task, and no dialogue or head icon change happens.
			if (taskId_c != taskId_n)
				return;

			HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
			int navTaskId = HKTaskManager.GetInstance ().CurrentTaskWithNpc (tempNpcL.Data.id);

			// Only a positive task id shows the task dialogue. Either way the branch returns,
			// which skips the generic dialogue and the head icon setup.
			if (navTaskId > 0) {
				HKDebug.Log ("带着任务寻路找到的npc，显示任务对话", "g", "HKDEBUG");
				HKTaskObjective taskObjective = HKTaskManager.GetInstance ().GetTaskObjectiveByNpcId (tempNpcL.Data.id, 1);
				HKTaskManager.GetInstance ().m_currentTaskId = taskObjective.m_taskId;
				HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
				HKTaskManager.GetInstance ().NpcDialogue (1);
			}
			return;
		case HKApplicationDefine.NavToNpcType.Task_Daily:
			HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
			//是否是带着npc
			int taskDailyId = HKTaskDailyDataManager.GetInstance ().TaskDailyWithNpc (tempNpcL.Data.id);
			if (taskDailyId > 0) {

				// Task_Daily, ItemFrom, LiveNess, MoreStrong and Nav share one pattern. If the
				// dialogue window exists and is inactive, they stop navigation, open it, bind the
				// NPC, play the select sound and show the dialogue. An already active window is
				// left as it is.
				GameObject npcDialogueWindow = HKUIManager.GetInstance ().GetWindow (HKUIDefine.WindowType.NpcDialogueWindow, true);
				if (npcDialogueWindow != null) {
					if (!npcDialogueWindow.activeSelf) {
						HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
						npcDialogueWindow = HKUIManager.GetInstance ().OpenWindow (HKUIDefine.WindowType.NpcDialogueWindow, false);
						if (npcDialogueWindow != null) {
							HKNpcDialogueWindow npcDialogue = npcDialogueWindow.GetComponent<HKNpcDialogueWindow> ();
							npcDialogue.setNpcData (tempNpcL);
							HKAudioCommon.playSelected ();
							npcDialogue.showDialogue ();
						}
					}
				}
			}
			return;

		case HKApplicationDefine.NavToNpcType.ItemFrom:
			// A different NPC returns here with the intent still ItemFrom.
			if (tempNpcL.Data.id != HKUIItemFromWindow.m_navToNpcId)
				return;
			HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
			GameObject npcDialogueWindow_ItemFrom = HKUIManager.GetInstance ().GetWindow (HKUIDefine.WindowType.NpcDialogueWindow, true);
			if (npcDialogueWindow_ItemFrom != null) {
				if (!npcDialogueWindow_ItemFrom.activeSelf) {
					HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
					npcDialogueWindow_ItemFrom = HKUIManager.GetInstance ().OpenWindow (HKUIDefine.WindowType.NpcDialogueWindow, false);
					if (npcDialogueWindow_ItemFrom != null) {
						HKNpcDialogueWindow npcDialogue = npcDialogueWindow_ItemFrom.GetComponent<HKNpcDialogueWindow> ();
						npcDialogue.setNpcData (tempNpcL);
						HKAudioCommon.playSelected ();
						npcDialogue.showDialogue ();
					}
				}
			}
			return;
		case HKApplicationDefine.NavToNpcType.LiveNess:
			HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
			LiveNessModel model = HKLiveNessNetData.GetInstance().m_currentJoinLiveNessModel;

			// The intent was already reset to Run, so a null model still consumes it, even though
			// no dialogue opens.
			if (model == null) return;
			GameObject npcDialogueWindow_LiveNess = HKUIManager.GetInstance ().GetWindow (HKUIDefine.WindowType.NpcDialogueWindow, true);
			if (npcDialogueWindow_LiveNess != null) {
				if (!npcDialogueWindow_LiveNess.activeSelf) {
					HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
					npcDialogueWindow_LiveNess = HKUIManager.GetInstance ().OpenWindow (HKUIDefine.WindowType.NpcDialogueWindow, false);
					if (npcDialogueWindow_LiveNess != null) {
						HKNpcDialogueWindow npcDialogue = npcDialogueWindow_LiveNess.GetComponent<HKNpcDialogueWindow> ();
						npcDialogue.setNpcData (tempNpcL);
						HKAudioCommon.playSelected ();
						npcDialogue.showDialogue ();
					}
				}
			}
			return;
		case HKApplicationDefine.NavToNpcType.MoreStrong:
			HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
			GameObject npcDialogueWindow_MoreStrong = HKUIManager.GetInstance ().GetWindow (HKUIDefine.WindowType.NpcDialogueWindow, true);
			if (npcDialogueWindow_MoreStrong != null) {
				if (!npcDialogueWindow_MoreStrong.activeSelf) {
					HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
					npcDialogueWindow_MoreStrong = HKUIManager.GetInstance ().OpenWindow (HKUIDefine.WindowType.NpcDialogueWindow, false);
					if (npcDialogueWindow_MoreStrong != null) {
						HKNpcDialogueWindow npcDialogue = npcDialogueWindow_MoreStrong.GetComponent<HKNpcDialogueWindow> ();
						npcDialogue.setNpcData (tempNpcL);
						HKAudioCommon.playSelected ();
						npcDialogue.showDialogue ();
					}
				}
			}
			return;

		case HKApplicationDefine.NavToNpcType.Nav:
			HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
			GameObject npcDialogueWindow_Nav = HKUIManager.GetInstance ().GetWindow (HKUIDefine.WindowType.NpcDialogueWindow, true);
			if (npcDialogueWindow_Nav != null) {
				if (!npcDialogueWindow_Nav.activeSelf) {
					HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
					npcDialogueWindow_Nav = HKUIManager.GetInstance ().OpenWindow (HKUIDefine.WindowType.NpcDialogueWindow, false);
					if (npcDialogueWindow_Nav != null) {
						HKNpcDialogueWindow npcDialogue = npcDialogueWindow_Nav.GetComponent<HKNpcDialogueWindow> ();
						npcDialogue.setNpcData (tempNpcL);
						HKAudioCommon.playSelected ();
						npcDialogue.showDialogue ();
					}
				}
			}
			// Nav breaks instead of returning, so it goes on to the common tail below, which also
			// enlarges the head icon.
			break;
		case HKApplicationDefine.NavToNpcType.FindNpc:
			int findNpcId = HKNpcDataManager.GetInstance().findNpcIdForMenuBtn;
			// For the matched NPC, the three special ids each open their own window and reset the
			// intent. A matched NPC that is none of them keeps FindNpc and falls through to the
			// tail, while an unmatched NPC returns.
			if (null != tempNpcL && tempNpcL.Data.id == findNpcId) {
				if (tempNpcL.Data.id == HKApplicationDefine.OpenRiftWinForNPCId) {
					HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
					HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
					HKAudioCommon.playSelected ();
					HKUIManager.GetInstance().OpenWindow (HKUIDefine.WindowType.RiftWindow, false);
				} else if (tempNpcL.Data.id == HKApplicationDefine.OpenWorldBossForNpcId) {
					HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
					HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
					HKAudioCommon.playSelected ();
					HKUIManager.GetInstance().OpenWindow (HKUIDefine.WindowType.WorldBossWindow, false);
				} else if (tempNpcL.Data.id == HKApplicationDefine.OpenXianshitehuiForNpcId) {
					HKApplicationDefine.m_navToNpcType = HKApplicationDefine.NavToNpcType.Run;
					HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
					HKAudioCommon.playSelected ();
					HKUIManager.GetInstance().OpenWindow (HKUIDefine.WindowType.XianshitehuiWindow, false);
				}
			} else {
				return;
			}
			break;
		// Any other intent, Run included, goes straight to the common tail.
		default:
			break;
		}

		// The common tail opens the dialogue window if it is missing, but binds the NPC only while
		// the window is not active in the hierarchy. It does not call showDialogue.
		GameObject theNpcDialogueWindow = HKUIManager.GetInstance ().GetWindow (HKUIDefine.WindowType.NpcDialogueWindow, true);
		if (theNpcDialogueWindow == null) {
			HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
			theNpcDialogueWindow = HKUIManager.GetInstance ().OpenWindow (HKUIDefine.WindowType.NpcDialogueWindow, false);
		}

		if (!theNpcDialogueWindow.activeInHierarchy) {
			HKNpcDialogueWindow npcDialogue = theNpcDialogueWindow.GetComponent<HKNpcDialogueWindow> ();
			npcDialogue.setNpcData (tempNpcL);
		}

		// The head icon is enlarged and given a handler only while the MainCity window exists.
		HKCityMainWindowLayer cityMainWindow = HKUIManager.GetInstance ().GetWindow<HKCityMainWindowLayer> (HKUIDefine.WindowType.MainCity, false);
		if (cityMainWindow == null) {
			return;
		}
		HKDebug.Log ("打开NPC对话框:" + tempNpcL.Data.m_name_i18n, "g", "HKDEBUG");
		//设置npc头顶显示为大图
		tempNpcL.ui.HubIcon.ToLarge (1.5f);
		// Tapping the enlarged icon later runs NPCHubIocnEvent for this NPC, until
		// closeNpcDialogueWindow removes the event.
		tempNpcL.ui.HubIcon.AddEvent (() => {
			NPCHubIocnEvent(tempNpcL);
		});
	}

	/// <summary>
	/// For the three special NPC ids, the tap opens their window only when IsOpen reports the
	/// module as open, and otherwise does nothing. Any other NPC gets the dialogue opened and shown
	/// when it is inactive.
	/// </summary>
	void NPCHubIocnEvent (HKNpcL tempNpcL)
	{
		if (tempNpcL.Data.id == HKApplicationDefine.OpenRiftWinForNPCId) {
			if (HKModuleOpenDataManager.GetInstance ().IsOpen (HKModuleDefine.moduleType.Rift, true)) {
				HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
				HKAudioCommon.playSelected ();
				HKUIManager.GetInstance().OpenWindow (HKUIDefine.WindowType.RiftWindow, false);
			}
		} else if (tempNpcL.Data.id == HKApplicationDefine.OpenWorldBossForNpcId) {
			if (HKModuleOpenDataManager.GetInstance ().IsOpen (HKModuleDefine.moduleType.WorldBoss, true)) {
				HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
				HKAudioCommon.playSelected ();
				HKUIManager.GetInstance().OpenWindow (HKUIDefine.WindowType.WorldBossWindow, false);
			}
		}else if(tempNpcL.Data.id == HKApplicationDefine.OpenXianshitehuiForNpcId){
			if (HKModuleOpenDataManager.GetInstance ().IsOpen (HKModuleDefine.moduleType.Xianshitehui, true)) {
				HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
				HKAudioCommon.playSelected ();
				HKUIManager.GetInstance().OpenWindow (HKUIDefine.WindowType.XianshitehuiWindow, false);
			}
		}else {
			GameObject npcDialogueWindowNpc = HKUIManager.GetInstance ().GetWindow (HKUIDefine.WindowType.NpcDialogueWindow, true);
			// Unlike the common tail in OpenNpcDialogueWindow, this path calls showDialogue after
			// binding the NPC.
			if (!npcDialogueWindowNpc.activeSelf) {
				HKSpriteManager.GetInstance ().Hero.StopNavTarget ();
				npcDialogueWindowNpc = HKUIManager.GetInstance ().OpenWindow (HKUIDefine.WindowType.NpcDialogueWindow, false);
				HKNpcDialogueWindow npcDialogue = npcDialogueWindowNpc.GetComponent<HKNpcDialogueWindow> ();
				npcDialogue.setNpcData (tempNpcL);
				HKAudioCommon.playSelected ();
				npcDialogue.showDialogue ();
			}
		}
	}

	//关闭NPC对话框
	public void closeNpcDialogueWindow (System.Object obj)
	{
		// Reverses what OpenNpcDialogueWindow set on the head icon: it restores the normal size
		// and removes the tap event.
		HKNpcL tempNpcL = obj as HKNpcL;
		tempNpcL.ui.HubIcon.ToNormal ();
		tempNpcL.ui.HubIcon.RemoveEvent ();
		// The task data tied to the NPC is cleared before the MainCity check, so it happens even
		// when the method returns early.
		HKTaskManager.GetInstance ().ClearTaskDataWithNpc ();
		GameObject cityMainWindow = HKUIManager.GetInstance ().GetWindow (HKUIDefine.WindowType.MainCity, false);
		if (cityMainWindow == null) {
			return;
		}
		HKCityMainWindowLayer controller = cityMainWindow.GetComponent<HKCityMainWindowLayer> ();
		// The select sound plays only when the MainCity window exists.
		HKAudioCommon.playSelected ();

	}
}
