/*
 * Builds GradeInfo records that describe a finished battle or activity and hands them to the
 * shared grade window, opened as WindowType.GradeWindow, through HKUIGradeWindow.ShowGrade. Each
 * Show method reads results from its mode's singleton managers or from its parameters, fills only
 * the fields that mode uses and leaves the rest at their declared defaults. World boss and hunt
 * kill results wait for a per-second countdown, posted as role messages, before the window opens.
 * Hunt kill also parks its GradeInfo on HKHuntKillManager so the display can be put off while the
 * kill tips window is open. VerifyGradeScene matches a record's showGradeType against the current
 * scene, and ClearGradeInfo drops zero-valued rewards from attrList.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Plain data carrier read by HKUIGradeWindow.ShowGrade. Each Show method sets only the fields its
/// mode needs, so the other fields keep the defaults declared here.
/// </summary>
public class GradeInfo
{
	public HKUIDefine.WindowType showGradeType;

	/// <summary>
	/// Result code. In this file 2 goes with the success texts and 3 with the failure texts, as in
	/// ShowDungeon and ShowRift.
	/// </summary>
	public int CombatResults = 2;

	public string winText = "Victory";

	public bool showTimeObj = true;

	public float passTime = -1f;

	public string passTimeStr = string.Empty;

	public float threeStarsTime = -1f;

	public int grade = -1;

	/// <summary>
	/// Positional list filled by ShowShilian in this order: lowest reward, round, group exp, stage,
	/// stage exp, then max group and its exp when the max group changed. Readers must rely on this
	/// order.
	/// </summary>
	public List<int> shilianParam = new List<int>();

	/// <summary>
	/// Reward amounts keyed by treasure type. ClearGradeInfo removes entries whose value is 0.
	/// </summary>
	public Dictionary<HKTreaSureDefine.TreaSureType, int> attrList = new Dictionary<HKTreaSureDefine.TreaSureType, int>();

	public Dictionary<int, int> goodsList = new Dictionary<int, int>();

	public List<string> pvpList = new List<string>();

	public bool showMaxParticle;

	public int extraDiamond = -1;

	public int ladderRank = -1;

	public int ladderRankChangeValue = -1;

	public bool isShowStarNotCare;

	public int worldBossRankingCount;

	public List<string> worldBossRankingList = new List<string>();

	public int worldBossKillRewardCount;

	public List<string> worldBossKillRewardList = new List<string>();

	/// <summary>
	/// Three generic label/value rows: ShowDungeon fills the first two and SetHuntKill fills all
	/// three.
	/// </summary>
	public string commonTypeName1 = string.Empty;

	public string commonValue1 = string.Empty;

	public string commonTypeName2 = string.Empty;

	public string commonValue2 = string.Empty;

	public string commonTypeName3 = string.Empty;

	public string commonValue3 = string.Empty;

	public string RiftDesc = string.Empty;

	public bool isNewRecord;

	public bool isHaveBestRecord;

	public string bestRecordRoleName;

	public string bestRecordGuildName;

	public int bestRecordTime;

	public bool isShowPlusObj;

	public int suitAddGold;

	public int suitAddExp;

	public int queRomitBuffAddExp;

	public int guildAddGold;

	public int guildAddExp;
}
public class GradeShowManager
{
	/// <summary>
	/// Opens the grade window for the ShiLianZhiDi mode, pushes five values into shilianParam
	/// (seven when changeMaxGroup is set) and credits exp as the EXP reward.
	/// </summary>
	public static void ShowShilian(bool changeMaxGroup, int shilianModelId, int shilianMaxGroup, int maxGroupExp, int exp)
	{
		// Empties HKUIManager.BanWindows before opening the grade window; no other method here
		// does this.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().BanWindows.Clear();
		GameObject gameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GradeWindow, false);
		if (null == gameObject)
		{
			HKDebug.Error("获取不到统一结算界面");
			return;
		}
		// The round is read once from the scene and reused for the group exp, the stage index and
		// the stage exp.
		int round = HKScene_ShiLianZhiDi.GetRound();
		GradeInfo gradeInfo = new GradeInfo();
		gradeInfo.showGradeType = HKUIDefine.WindowType.ShiLianZhiDiWindow;
		gradeInfo.shilianParam.Add(HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().CurrTable_ShilianModel.lowest_reward);
		gradeInfo.shilianParam.Add(round);
		gradeInfo.shilianParam.Add(HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetExpForGruop(round));
		// Integer division gives the stage index, e.g. round 7 with jieDuanNum 5 yields 1. A
		// jieDuanNum of 0 would throw DivideByZeroException.
		gradeInfo.shilianParam.Add(round / HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().jieDuanNum);
		gradeInfo.shilianParam.Add(HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().GetExpForJieduan(round));
		if (changeMaxGroup)
		{
			gradeInfo.shilianParam.Add(shilianMaxGroup);
			gradeInfo.shilianParam.Add(maxGroupExp);
			// The max-group bonus is folded into the shown EXP reward, e.g. exp 100 with
			// maxGroupExp 50 displays 150.
			exp += maxGroupExp;
		}
		gradeInfo.attrList.Add(HKTreaSureDefine.TreaSureType.EXP, exp);
		gradeInfo.passTime = HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().tempPassTime;
		gradeInfo.CombatResults = 2;
		gradeInfo.winText = "Battle end";
		gameObject.GetComponent<HKUIGradeWindow>().ShowGrade(gradeInfo, null, null);
	}

	/// <summary>
	/// Shows the dungeon result from the battle outcome, attack data and gold count held by
	/// HKDungeonNetData.
	/// </summary>
	public static void ShowDungeon()
	{
		GameObject gameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GradeWindow, false);
		if (null == gameObject)
		{
			HKDebug.Error("获取不到统一结算界面");
			return;
		}
		GradeInfo gradeInfo = new GradeInfo();
		gradeInfo.showGradeType = HKUIDefine.WindowType.DungeonWindow;
		gradeInfo.passTime = HKGuanQiaPlay.Instance.data.PassTime;
		bool battleResult = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_battleResult;
		HKDungeonAttackData dungeonAttackData = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_dungeonAttackData;
		int dungeonLevel = dungeonAttackData.m_dungeonLevel;
		Table_DungeonModel dungeOnModelByLevel = HKSingletonMonoBehaviour<HKDungeonModelManager>.GetInstance().GetDungeOnModelByLevel(dungeonLevel);
		int open_room_count = dungeOnModelByLevel.open_room_count;
		int num = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().DefeatRoomNum();
		gradeInfo.commonTypeName1 = "Points : ";
		// Points are a flat 5 on a win and 0 on a loss.
		int num2 = (!battleResult) ? 0 : 5;
		gradeInfo.commonValue1 = num2.ToString();
		gradeInfo.commonTypeName2 = "Progress : ";
		// The bracketed hex tags are NGUI color codes and [-] restores the previous color, so the
		// row reads as defeated rooms / open rooms, e.g. 3 / 8.
		gradeInfo.commonValue2 = string.Format("[c7e8ef]{0}[2fdcd6]  /  [-]{1}", num, open_room_count);
		int attackGetGoldCount = HKSingletonMonoBehaviour<HKDungeonNetData>.GetInstance().m_attackGetGoldCount;
		gradeInfo.attrList.Add(HKTreaSureDefine.TreaSureType.Gold, attackGetGoldCount);
		// A win maps to result 2 with "Victory" and a loss to result 3 with "Fail".
		gradeInfo.CombatResults = ((!battleResult) ? 3 : 2);
		gradeInfo.winText = ((!battleResult) ? "Fail" : "Victory");
		gradeInfo.showMaxParticle = true;
		gameObject.GetComponent<HKUIGradeWindow>().ShowGrade(gradeInfo, null, null);
	}

	/// <summary>
	/// Closes a visible ReviveMyLife window and idles all team members, then schedules a countdown
	/// that ends by showing the given gradeInfo.
	/// </summary>
	public static void ShowWorldBoss(GradeInfo gradeInfo)
	{
		GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.ReviveMyLife, false);
		if (null != window && window.activeInHierarchy)
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ReviveMyLife, true);
		}
		HKSingletonMonoBehaviour<HKTeamListNetData>.GetInstance().IdleAll();
		// Schedules six callbacks. Each i from 5 down to 0 runs after a delay of 5 - i, so
		// messages for 5, 4, 3, 2 and 1 appear at delays 0 to 4, and at delay 5 j is 0 and the
		// grade window opens.
		for (int i = 5; i >= 0; i--)
		{
			// Copies i into j so that each closure captures its own value instead of the single
			// shared loop variable.
			int j = i;
			HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(5 - i, delegate
			{
				if (j > 0)
				{
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Another[77e8ef]{0}[-]seconds to closing", j), true);
				}
				else
				{
					GradeShowManager.ShowGuildBossWorldBoss(gradeInfo);
				}
			});
		}
	}

	/// <summary>
	/// Last step of the ShowWorldBoss countdown: opens the grade window and shows the prepared
	/// gradeInfo unchanged.
	/// </summary>
	private static void ShowGuildBossWorldBoss(GradeInfo gradeInfo)
	{
		GameObject gameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GradeWindow, false);
		if (null == gameObject)
		{
			HKDebug.Error("获取不到统一结算界面");
			return;
		}
		gameObject.GetComponent<HKUIGradeWindow>().ShowGrade(gradeInfo, null, null);
	}

	/// <summary>
	/// Builds the hunt kill result with three text rows and honor and integral rewards, and stores
	/// it on HKHuntKillManager. It then shows the result at once or defers it.
	/// </summary>
	public static void SetHuntKill(int ranking, int killNum, int huntIntegral, int honor, int integral)
	{
		GradeInfo gradeInfo = new GradeInfo();
		gradeInfo.showGradeType = HKUIDefine.WindowType.HuntKillWindow;
		gradeInfo.CombatResults = 2;
		gradeInfo.winText = "Battle result";
		gradeInfo.commonTypeName1 = "Survival Ranking : ";
		gradeInfo.commonValue1 = ranking.ToString();
		gradeInfo.commonTypeName2 = "Total Killed : ";
		gradeInfo.commonValue2 = killNum.ToString();
		gradeInfo.commonTypeName3 = "Points : ";
		gradeInfo.commonValue3 = huntIntegral.ToString();
		gradeInfo.attrList.Add(HKTreaSureDefine.TreaSureType.Honor, honor);
		gradeInfo.attrList.Add(HKTreaSureDefine.TreaSureType.Integral, integral);
		HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().gradeInfo = gradeInfo;
		// While the kill tips window is showing, display is deferred by setting
		// closeKillTipsWinExecuteType to 2. ShowHuntKill resets the flag to 0 whenever it runs.
		if (!HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().isShowHuntKillTipsWin)
		{
			GradeShowManager.ShowHuntKill();
		}
		else
		{
			HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().closeKillTipsWinExecuteType = 2;
		}
	}

	/// <summary>
	/// Shows the stored hunt kill result after a countdown: messages for 3, 2 and 1 at delays 0 to
	/// 2, then the window at delay 3.
	/// </summary>
	public static void ShowHuntKill()
	{
		HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().closeKillTipsWinExecuteType = 0;
		// With no stored gradeInfo it returns without starting a countdown, but the flag reset
		// above has already happened.
		if (HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().gradeInfo == null)
		{
			return;
		}
		for (int i = 3; i >= 0; i--)
		{
			int j = i;
			HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(3 - i, delegate
			{
				if (j > 0)
				{
					HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(string.Format("Another[77e8ef]{0}[-]seconds to closing", j), true);
				}
				else
				{
					// Closes the hunt kill room before opening the grade window. The gradeInfo is
					// read from the manager when this last callback fires, not when the countdown
					// started.
					HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.HuntKillRoomWindow, true);
					GameObject gameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GradeWindow, false);
					if (null == gameObject)
					{
						HKDebug.Error("获取不到统一结算界面");
						return;
					}
					gameObject.GetComponent<HKUIGradeWindow>().ShowGrade(HKSingletonMonoBehaviour<HKHuntKillManager>.GetInstance().gradeInfo, null, null);
				}
			});
		}
	}

	/// <summary>
	/// For _type 0 it only broadcasts event 1123 and opens no window. Types 1 to 4 each map to a
	/// description and a result code for a defend or challenge outcome.
	/// </summary>
	public static void ShowRift(int _type)
	{
		// isDekaroning is cleared for every _type, including 0.
		HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().isDekaroning = false;
		if (_type == 0)
		{
			HKEventSystem.getInstance().broadcastEvent(1123, null);
			return;
		}
		GameObject gameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.GradeWindow, false);
		if (null == gameObject)
		{
			HKDebug.Error("获取不到统一结算界面");
			return;
		}
		string rIftDesc = string.Empty;
		int combatResults = 0;
		switch (_type)
		{
		case 1:
			rIftDesc = "Defend success";
			combatResults = 2;
			break;
		case 2:
			rIftDesc = "Defend failed";
			combatResults = 3;
			break;
		case 3:
			rIftDesc = "Successfully challenged\n and conquered Fissure, becoming the defence side";
			combatResults = 2;
			// Only a successful challenge calls ChangeMyPower(true) on the rift data.
			HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().ChangeMyPower(true);
			break;
		case 4:
			rIftDesc = "Challenge Failed";
			combatResults = 3;
			break;
		default:
			HKDebug.Error("时空裂隙结算界面类型错误");
			break;
		}
		GradeInfo gradeInfo = new GradeInfo();
		gradeInfo.showGradeType = HKUIDefine.WindowType.RiftWindow;
		gradeInfo.RiftDesc = rIftDesc;
		gradeInfo.CombatResults = combatResults;
		gradeInfo.showMaxParticle = true;
		gameObject.GetComponent<HKUIGradeWindow>().ShowGrade(gradeInfo, null, null);
	}

	/// <summary>
	/// Reports whether the current runtime scene matches the mode a GradeInfo belongs to. Null
	/// input and any window type not listed return false.
	/// </summary>
	public static bool VerifyGradeScene(GradeInfo gradeInfo)
	{
		if (gradeInfo == null)
		{
			return false;
		}
		string currentSceneNameByRuntime = HKToolsUtil.GetCurrentSceneNameByRuntime();
		switch (gradeInfo.showGradeType)
		{
		case HKUIDefine.WindowType.ShiLianZhiDiWindow:
			return currentSceneNameByRuntime == "HKScene_ShiLianZhiDi";
		case HKUIDefine.WindowType.DungeonWindow:
			return currentSceneNameByRuntime == "HKScene_Dungeon";
		case HKUIDefine.WindowType.LadderWindow:
			return currentSceneNameByRuntime == "HKScene_PveTianTi";
		case HKUIDefine.WindowType.QueRomitWindow:
			return currentSceneNameByRuntime == "HKScene_QueRomit";
		case HKUIDefine.WindowType.GuildTeamWindow:
			return currentSceneNameByRuntime == "HKScene_WorldBoss01";
		case HKUIDefine.WindowType.JingJiChangWindow:
			return currentSceneNameByRuntime == "HKScene_1V1Test";
		case HKUIDefine.WindowType.RiftWindow:
			return currentSceneNameByRuntime == "HKScene_ShiKongLieXi";
		// WorldMap and HuntKillWindow are checked through state helpers instead of a scene name.
		case HKUIDefine.WindowType.WorldMap:
			return HKApplicationEvent.IsInSignleInstance();
		case HKUIDefine.WindowType.HuntKillWindow:
			return CommonTools.IsInHuntKill();
		}
		return false;
	}

	/// <summary>
	/// Removes every attrList entry whose amount is 0, so zero rewards are not shown. Null input or
	/// an empty attrList is left as it is.
	/// </summary>
	public static void ClearGradeInfo(GradeInfo _gradeInfo)
	{
		if (_gradeInfo != null && _gradeInfo.attrList.Count > 0)
		{
			// Keys are gathered first and removed afterwards, because removing from a Dictionary
			// while enumerating it throws InvalidOperationException.
			List<HKTreaSureDefine.TreaSureType> list = new List<HKTreaSureDefine.TreaSureType>();
			foreach (KeyValuePair<HKTreaSureDefine.TreaSureType, int> current in _gradeInfo.attrList)
			{
				if (current.Value == 0)
				{
					list.Add(current.Key);
				}
			}
			if (list.Count >= 0)
			{
				for (int i = 0; i < list.Count; i++)
				{
					HKTreaSureDefine.TreaSureType key = list[i];
					if (_gradeInfo.attrList.ContainsKey(key))
					{
						_gradeInfo.attrList.Remove(key);
					}
				}
			}
		}
	}
}
