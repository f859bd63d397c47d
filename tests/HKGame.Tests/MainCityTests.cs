/*
 * Drives the main city through the fake game server. The constructor plays the join and city-entry
 * exchange; each test then sends reply frames, clicks GameObjects by scene path, runs frames, and
 * checks labels, open windows, manager state and the requests the client writes back. Each reply
 * carries the negative of the request code it answers, as -100004 does for 100004. The client
 * handles frames only while the engine runs frames, so waits go through FramesUntil or Request. A
 * bare server.Receive() is used only where the next request must be exactly that one.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The main city's menu, NPC dialogue, quests, guide, deity, stronger guide, world map and level-up.</summary>
public class MainCityTests : ConnectedTest
{
	/// <summary>
	/// Each path ends in '/' so that a child name can be appended, as in Menu + "skillBtn".
	/// </summary>
	const string Menu = "UIRoot/CityUI/HKMenuWindow/";
	const string Dialogue = "UIRoot/CommonUI/HKNpcDialogueWindow/";
	const string Progress = "UIRoot/CityUI/HKHeroInfoWindow/m_rightOffset/HKTaskProgressWindow/";

	/// <summary>
	/// Every exchange waits for the client's request before it sends the reply, so the replies
	/// arrive in the order the city asks for them and no reply overtakes its request.
	/// </summary>
	public MainCityTests()
	{
		// A new role joins and enters the city; the city asks for the view around the hero and the shop list.
		server.Send(-100008, 7, "Ann", (byte)1, (short)1, 120, 0L, 100L);
		// HasRequest turns true as soon as request bytes sit on the socket, so this wait ends on
		// the client's first request after the join frame.
		Assert.True(FramesUntil(() => server.HasRequest));
		// Receive reads exactly one frame, so 100004 must be the very first request; any other
		// request before it fails here.
		Assert.Equal(100004, server.Receive().code);
		server.Send(-100004, (short)0);
		// A reply with no fields is eight bytes on the wire: the length 4, then the code.
		server.Send(-100006);
		Assert.True(FramesUntil(() => server.HasRequest));
		// After both replies, the next request must be 100101; a heartbeat or position report
		// arriving first would fail this assertion.
		Assert.Equal(100101, server.Receive().code);
		// -100801 answers it: quest 1001 at the Blacksmith (can accept), 1000 on the main line (stage 10101).
		server.Send(-100801, (short)2, 1001, (byte)0, 0, false, 1000, (byte)1, 0, false);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MenuWindow)));
		EngineHost.Frames(10);
	}

	/// <summary>
	/// Reads four bytes at that offset as a big-endian int, the byte order FakeGameServer writes.
	/// For example, {0,0,12,29} gives 12×256+29 = 3101.
	/// </summary>
	static int ReadInt(byte[] b, int at) => (b[at] << 24) | (b[at + 1] << 16) | (b[at + 2] << 8) | b[at + 3];

	[Fact]
	public void AMenuButtonOpensItsModuleWindow()
	{
		// EngineHost.Click runs no frames, so the window must already count as open straight after
		// the click.
		EngineHost.Click(Menu + "skillBtn");
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.SkillWindow));
	}

	[Fact]
	public void TheMercenaryModuleWithNoMercenaryIsTurnedAwayWithTheCodesMessage()
	{
		EngineHost.Click(Menu + "mercenBtn");
		EngineHost.Frame();
		// Show() returns the scene's text, and the message must appear in it after one frame.
		Assert.Contains("You don't have any mercenary, please recruit mercenary", EngineHost.Show());
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MercenWindow));
	}

	[Fact]
	public void ALockedModuleOpensOnlyOnceTheServerOpensIt()
	{
		// The arena is in the module-open table, so it starts locked; -100607 opens it.
		EngineHost.Click(Menu + "jingJiChangBtn");
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.JingJiChangWindow));
		// The module type goes out as an int and is the same enum value the next check reads back.
		server.Send(-100607, false, (short)1, (int)HKModuleDefine.moduleType.JingJiChang);
		Assert.True(FramesUntil(() => HKModuleOpenDataManager.GetInstance().IsOpen(HKModuleDefine.moduleType.JingJiChang)));
		// This second click is the same as the first; only the module-open state has changed in
		// between.
		EngineHost.Click(Menu + "jingJiChangBtn");
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.JingJiChangWindow));
	}

	[Fact]
	public void TappingAnNpcWalksToItAndItsQuestButtonTurnsTheDialogueToTheQuest()
	{
		// The click starts a walk, not the dialogue, so frames must run before the window opens.
		EngineHost.Click("NPC_Blacksmith(Clone)");
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.NpcDialogueWindow)));
		Assert.Equal("Blacksmith", Label(Dialogue + "nameLabel"));
		Assert.Equal("Main Quest", Label(Dialogue + "jobButtons0/labelName"));
		Assert.Equal("Enhance Equipment", Label(Dialogue + "jobButtons1/labelName"));
		EngineHost.Frame();

		EngineHost.Click(Dialogue + "jobButtons0/btnJob");
		// Pressing the quest button makes 1001 the current task.
		Assert.Equal(1001, HKTaskManager.GetInstance().m_currentTaskId);
		Assert.StartsWith("The Blacksmith's Request", Label(Dialogue + "dialogueLabel"));
	}

	[Fact]
	public void AnNpcWithNoQuestHasOnlyItsJobButtonsAndTheArenaShopJobOpensTheShop()
	{
		// -100802: quest 1001 is finished, so the Blacksmith has no quest left.
		server.Send(-100802, 1001, (byte)3, 5, true);
		// A finished quest is the only change from the constructor's state, so it alone decides
		// which buttons the Blacksmith shows below.
		Assert.True(FramesUntil(() => HKTaskManager.GetInstance().GetTaskById(1001).m_taskState == HKTaskDefine.HKTaskState.FINISHED));
		EngineHost.Click("NPC_Blacksmith(Clone)");
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.NpcDialogueWindow)));
		Assert.Equal("Enhance Equipment", Label(Dialogue + "jobButtons0/labelName"));
		// With no quest, the job buttons start at slot 0 and the third slot stays hidden.
		Assert.False(EngineHost.FindByPath(Dialogue + "jobButtons2").activeSelf);
		EngineHost.Frame();

		EngineHost.Click(Dialogue + "jobButtons1/btnJob");
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.JingJiChangShopWindow));
		// The arena shop job also sets the shop's pay type to 3.
		Assert.Equal(3, HKShopManager.GetInstance().PvpShop_PayType);
	}

	[Fact]
	public void TheQuestRepliesFillTheProgressWindowAndAStateChangeUpdatesIt()
	{
		// Colour tags are part of the label text, so they are compared too.
		Assert.Equal("[C7E8EF]The Blacksmith's Request[-]", Label(Progress + "m_taskName"));
		Assert.Equal("[7eadb8]Defeat goblins(0/5)[-]", Label(Progress + "m_targetLabel"));

		// -100802: quest 1001 now ready to hand in.
		server.Send(-100802, 1001, (byte)2, 5, false);
		Assert.True(FramesUntil(() => Label(Progress + "m_targetLabel") == "[2fdcd6]Completed[-]"));
	}

	[Fact]
	public void TheTargetWindowShowsTheTargetAndItsButtonAsksForTheReward()
	{
		server.Send(-100851, true, true, "Reach Grade 5", true, 5, 5, (short)0);
		// The manager flag is set from the reply, and the button is clicked only after that.
		Assert.True(FramesUntil(() => HKTaskTargetDataManager.GetInstance().m_canGetReward));
		EngineHost.Click(Menu + "m_taskTargetBtn");
		Assert.Equal("Reach Grade 5(5/5)", Label("UIRoot/CommonUI/HKTaskTargetWindow/m_taskDes"));
		Assert.Equal("Receive", Label("UIRoot/CommonUI/HKTaskTargetWindow/OkBtn/Label"));
		EngineHost.Frame();

		EngineHost.Click("UIRoot/CommonUI/HKTaskTargetWindow/OkBtn");
		// Request skips requests with other codes, up to 50 of them, and fails unless 100852
		// comes.
		Request(100852);
	}

	[Fact]
	public void QuickTaskWalksToTheQuestsNpcAndOpensItsQuestDialogue()
	{
		EngineHost.Click(Progress + "m_backGroundSprite");
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.NpcDialogueWindow)));
		Assert.Equal("The Blacksmith's Request\n[7eadb8]Defeat goblins(0/5)[-]", Label(Dialogue + "dialogueLabel"));
		// A dialogue opened by quick task shows the quest text with no job buttons, so slot 0 is
		// hidden.
		Assert.False(EngineHost.FindByPath(Dialogue + "jobButtons0").activeSelf);
	}

	[Fact]
	public void QuickTaskToTheNpcOfAQuestReadyToHandInOpensItsQuestDialogue()
	{
		server.Send(-100802, 1001, (byte)2, 5, false);
		// A fixed five frames give the state-change reply time to be handled before the click.
		EngineHost.Frames(5);
		EngineHost.Click(Progress + "m_backGroundSprite");
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.NpcDialogueWindow)));
		Assert.StartsWith("The Blacksmith's Request\n", Label(Dialogue + "dialogueLabel"));
	}

	[Fact]
	public void TheAwardWindowsOkHandsTheQuestInAndAfterTheReplyTheWindowStaysShut()
	{
		server.Send(-100802, 1001, (byte)2, 5, false);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.TaskAwardWindow)));
		EngineHost.Click("UIRoot/CommonUI/HKTaskAwardWindow/okBtn");
		// The handed-in quest id is the first int of the request's fields.
		Assert.Equal(1001, ReadInt(Request(100802), 0));

		// -100802: quest 1001 handed in, its reward taken; the progress window turns to quest 1000.
		// The progress window refreshed on OK raises 1105 again after 0.5 s; the reply comes before it.
		server.Send(-100802, 1001, (byte)3, 5, true);
		Assert.True(FramesUntil(() => HKTaskManager.GetInstance().GetTaskById(1001).isCommit));
		// Thirty frames run before the check, so the window must still be shut after the later
		// refresh, not only straight after the reply.
		EngineHost.Frames(30);
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.TaskAwardWindow));
		Assert.Equal("[C7E8EF]Into the Forest[-]", Label(Progress + "m_taskName"));
	}

	[Fact]
	public void AGuideStepInTheFinishListMarksItsGuideFinishedAndOthersDoNot()
	{
		// Guide 5 step 1 is not in the list (it would send guide 0); guide 4 step 4 is, and maps to novice task 301.
		HKGuideMainCityHelper.GetInstance().SendFinishGuide(new HKGuideBaseModel { id = 5, subseq_index = 1 });
		HKGuideMainCityHelper.GetInstance().SendFinishGuide(new HKGuideBaseModel { id = 4, subseq_index = 4 });
		// Had the first call sent 100833 for guide 0, Request would return that frame first and
		// this 301 check would fail, so both calls are checked here.
		Assert.Equal(301, ReadInt(Request(100833), 0));
	}

	const string GuideBar = "UIRoot/CityUI/HKCityMainWindowLayer/m_quickTaskOfGuideObject";

	[Fact]
	public void TheCityGuideBarRunsTheGuideStepByStepAndItsLastStepTellsTheServer()
	{
		server.Send(-100831, (short)1, 301, (byte)1);
		// The ?. makes a missing bar count as not yet active.
		Assert.True(FramesUntil(() => EngineHost.FindByPath(GuideBar)?.activeSelf == true));
		EngineHost.Frame();
		EngineHost.Click(GuideBar);
		Assert.Equal("Open your bag", Label("HKGuideManager/tipLabel"));
		// The four menu buttons are clicked in this order; 100833 for task 301 is expected only
		// after the last one.
		foreach (string button in new[] { "bagBtn", "skillBtn", "signinBtn", "mallBtn" })
			EngineHost.Click(Menu + button);
		Assert.Equal(301, ReadInt(Request(100833), 0));
		// After the last step the tip label is emptied, not removed.
		Assert.Equal("", Label("HKGuideManager/tipLabel"));
	}

	[Fact]
	public void AGuideTaskWithItsRewardWaitingOpensTheGuideListWhoseRowTakesTheReward()
	{
		server.Send(-100831, (short)1, 301, (byte)2);
		Assert.True(FramesUntil(() => EngineHost.FindByPath(GuideBar)?.activeSelf == true));
		EngineHost.Frame();
		EngineHost.Click(GuideBar);
		const string Row = "UIRoot/CommonUI/HKTaskGuideWindowManager/m_taskGuideObject/itemLabels0";
		// The row text holds two spaces between the task name and its state.
		Assert.Equal("First Steps  Receive", Label(Row));
		EngineHost.Click(Row);
		Assert.Equal(301, ReadInt(Request(100833), 0));
	}

	[Fact]
	public void TheDeityModuleIsTurnedAwayWhileNoColumnIsUnlocked()
	{
		EngineHost.Click(Menu + "shuangShengBtn");
		EngineHost.Frame();
		Assert.Contains("Deity locked", EngineHost.Show());
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.TrunedWindow));
	}

	[Fact]
	public void AColumnUpdateOpensTheDeityModule()
	{
		server.Send(-105007, 1, 0);
		Assert.True(FramesUntil(() => HKTurnManager.GetInstance().data.UnLockColumn == 1));
		EngineHost.Click(Menu + "shuangShengBtn");
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.TrunedWindow));
	}

	[Fact]
	public void TheDeityWindowShowsTheSelectedColumnsConditionsLineByLine()
	{
		// two forms, column 2 with two condition lines; one column unlocked
		server.Send(-105001, 1, 0, (short)2, 4, 1, false, 5, 1, false, (short)1, 2, "Reach level 20#Clear Chapter 2");
		server.Send(-105007, 1, 0);
		Assert.True(FramesUntil(() => HKTurnManager.GetInstance().data.UnLockColumn == 1));
		EngineHost.Click(Menu + "shuangShengBtn");
		const string win = "UIRoot/CommonUI/HKUITurnedWindow/";
		EngineHost.Click(win + "leftToggles1");
		// The condition text is split at '#'. Each part becomes one numbered line after the colour
		// tag, and only as many condition items as parts stay active, so item 2 is hidden.
		Assert.Equal("[7eadb8]1    Reach level 20", Label(win + "conditionItems0/DesUILabel"));
		Assert.Equal("[7eadb8]2    Clear Chapter 2", Label(win + "conditionItems1/DesUILabel"));
		Assert.False(EngineHost.FindByPath(win + "conditionItems2").activeSelf);
	}

	[Fact]
	public void TheDeityWindowClosedAndReopenedShowsANewlyUnlockedColumnAndItsPopup()
	{
		server.Send(-105001, 1, 0, (short)2, 4, 1, false, 5, 1, false, (short)1, 2, "Reach level 20");
		server.Send(-105007, 1, 0);
		Assert.True(FramesUntil(() => HKTurnManager.GetInstance().data.UnLockColumn == 1));
		const string win = "UIRoot/CommonUI/HKUITurnedWindow/";
		// Here the Click helper is used, so three frames run after each open and each close.
		Click(Menu + "shuangShengBtn");
		Assert.Equal("Locked", Label(win + "leftToggles1/LockLabel"));
		Click(win + "closeBtn");
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.TrunedWindow));

		// The second column update raises UnLockColumn from 1 to 2 while the window is shut;
		// reopening the window must pick up the new value.
		server.Send(-105007, 2, 0);
		Assert.True(FramesUntil(() => HKTurnManager.GetInstance().data.UnLockColumn == 2));
		Click(Menu + "shuangShengBtn");
		Assert.Equal("unlocked", Label(win + "leftToggles1/LockLabel"));
		Assert.True(EngineHost.FindByPath(win + "unLockWindow").activeSelf);
	}

	[Fact]
	public void TheStrongerButtonRatesThePowerAndShowsTheFirstMenusDetails()
	{
		EngineHost.Click("UIRoot/CityUI/HKCityMainWindowLayer/m_moreStrongButton");
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MoreStrong));
		const string win = "UIRoot/CommonUI/HKMoreStrongWindow/";
		// Level 1 recommends 200; 120 is 60 %, which the evaluate table rates B.
		Assert.Equal("200", Label(win + "m_requireBattleLabel"));
		Assert.Equal("UI_Strong_B", EngineHost.FindByPath(win + "m_pingJiaSprites0").GetComponent<UISprite>().spriteName);
		// Show lists each label as "path: text", so this checks both where the first menu item
		// sits and its text.
		Assert.Contains(win + "m_leftLayer/m_table/m_moreStrongMenuItem(Clone)/m_menuLabel: Equipment", EngineHost.Show());
		Assert.Equal(1, EngineHost.FindByPath(win + "m_rightLayer").GetComponent<HKMoreStrongMenuDetailsLayer>().m_layerType);
	}

	[Fact]
	public void TheWorldMapButtonOpensTheMapAndEnteringAStageSendsItsQuestsConfig()
	{
		EngineHost.Click("UIRoot/CityUI/HKCityMainWindowLayer/m_worldMapButton");
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.WorldMap));
		// Opening the map sends 101117, and it must come before the stage request below.
		Request(101117);

		// The teleport event is broadcast directly instead of clicking a stage on the map.
		HKEventSystem.getInstance().broadcastEvent((int)EventTypeDefine.EVENTTYPE.UITELEPORT, 10101);
		byte[] fields = Request(101101);
		Assert.Equal(10101, ReadInt(fields, 0));
		Assert.Equal(501, ReadInt(fields, 4));
	}

	[Fact]
	public void AStageCostingMoreEnergyThanTheHeroHasOpensTheEnergyPurchaseInstead()
	{
		EngineHost.Click("UIRoot/CityUI/HKCityMainWindowLayer/m_worldMapButton");
		Request(101117);
		HKEventSystem.getInstance().broadcastEvent((int)EventTypeDefine.EVENTTYPE.UITELEPORT, 10102);
		// Nothing is sent: the next stage request is the one of the free stage entered after it.
		HKEventSystem.getInstance().broadcastEvent((int)EventTypeDefine.EVENTTYPE.UITELEPORT, 10101);
		Assert.Equal(10101, ReadInt(Request(101101), 0));
		// The purchase prompt is found by component type anywhere in the scene, not by path.
		Assert.NotEmpty(GameObject.FindObjectsOfType<HKBuySpConfirmUI>());
	}

	[Fact]
	public void TheStageEnterReplyPutsTheHeroInTheStageWithItsRulesAndLeavingReturnsToTheCity()
	{
		// A stage-enter reply with no fields is enough to put the hero in the stage.
		server.Send(-101101);
		Assert.True(FramesUntil(() => HKApplicationEvent.IsInSignleInstance()));
		Assert.Equal("Combo DMG less than 0/3 time(s)", Label("UIRoot/CommonUI/HKGuanQiaTaskWindow/infoLabel"));
		Assert.Equal(GuanQiaState.Procing, HKGuanQiaPlay.Instance.data.currentState);

		EngineHost.Click("UIRoot/CommonUI/HKGuanQiaTaskWindow/backCityBtn");
		// Leaving the stage sends 101102; the city returns only once the reply -101102 arrives.
		Request(101102);
		server.Send(-101102);
		Assert.True(FramesUntil(() => HKApplicationEvent.InCity()));
		// The stage play data is dropped on return to the city.
		Assert.Null(HKGuanQiaPlay.Instance.data);
	}

	[Fact]
	public void ALevelUpReplyShowsTheLevelUpScreenAndClosingItRestoresTheCity()
	{
		server.Send(-100601);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.PlayerLevelUpgrade)));
		Assert.Equal("1", Label("UIRoot/CommonUI/HkPlayerLevelUpgradeWindow/levelLabel"));
		EngineHost.Frame();

		EngineHost.Click("UIRoot/CommonUI/HkPlayerLevelUpgradeWindow/closeBtn");
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.PlayerLevelUpgrade));
		// Closing the level-up screen brings the menu window back.
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MenuWindow));
	}

	[Fact]
	public void TheSettingsWindowOpenedOverAnEmptiedCityClosesBackIntoTheCity()
	{
		const string Setting = "UIRoot/CityUI/HKHeroInfoWindow/treaSure/Setting/addIcon";
		// Click passes on EngineHost.Click's result after running three frames.
		Assert.True(Click(Setting));
		// Opening the settings window hides the menu window.
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MenuWindow));

		Assert.True(Click("UIRoot/CommonUI/HKUIGameSetting_UsernameSetting/closeBtn"));
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GameSettingWindow));
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MenuWindow));
		// A second open after the close must work again.
		Assert.True(Click(Setting));
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GameSettingWindow));
	}
}
