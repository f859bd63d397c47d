/*
 * Exercises the dungeon window and the Que-Romit dice chamber by feeding scripted server replies
 * and clicking buttons. Each test then checks labels, the client's data, and the exact requests it
 * sends back. The constructor makes 1001 the hero and resets the chamber's finish flag and the
 * level state, so chamber runs start fresh. EnterDungeon and EnterChamber play the opening
 * sequence that most tests need: send the state, open the window, and take the request that
 * opening produces before the test goes on.
 */
using UnityEngine;
using Xunit;

/// <summary>The shadow dungeon's replies and window, the Que-Romit dice chamber.</summary>
public class DungeonTests : ConnectedTest
{
	const string Dungeon = "UIRoot/CommonUI/HKDungeonWindowManager/";
	const string Chamber = "UIRoot/CommonUI/HKUIQueRomitInfoWindow/";

	public DungeonTests()
	{
		HKSpriteManager.heroId = 1001;
		HKSpriteManager.GetInstance().Hero.Data.id = 1001;
		// IsFinish is static and would otherwise carry over from an earlier test.
		QueRomitManager.IsFinish = false;
		HKGuanQiaPlay.Instance.ClearGuanQia();
	}

	// Own dungeon at level 2 with 300 gold: a mercenary (120 gold) in room 1 and a coin box (80) in room 2; then the menu's Dungeon button.
	void EnterDungeon()
	{
		// The first message gives level 2 and 300 gold, and each -101237 adds one model. Waiting
		// for a list of 2 ensures both were handled before the window opens.
		server.Send(-101232, (byte)2, 300);
		server.Send(-101237, 3001, (byte)0, (byte)1, (short)0, (short)0, 120);
		server.Send(-101237, 11, (byte)1, (byte)2, (short)0, (short)1, 80);
		Assert.True(FramesUntil(() => HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.m_modelList.Count == 2));
		// The broadcast stands in for the menu button, and the client answers it with request
		// 100007.
		HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, (int)HKModuleDefine.moduleType.Dungeon);
		Assert.Equal(100007, server.Receive().code);
	}

	[Fact]
	public void TheDungeonOpensFromTheMenuAndItsRepliesShowInItsWindow()
	{
		EnterDungeon();
		Assert.Equal("Lv.2  Gold 300", Label(Dungeon + "m_coinLabel"));
		Assert.Equal("[c7e8ef]120[2fdcd6] / [-]0", Label(Dungeon + "m_mercenOutputLabel"));

		// The count byte 2 is followed by two messages (ids 2001 and 2002), so the message label
		// shows 2.
		server.Send(-101243, (byte)2, (byte)1, 2001, (byte)3, 2002);
		Assert.True(FramesUntil(() => Label(Dungeon + "m_messageLabel") == "[7eadb8]Messages [c7e8ef]2"));

		Assert.True(EngineHost.Click(Dungeon + "m_modelDeployObject/Room1/gatherButton"));
		var (code, fields) = server.Receive();
		Assert.Equal(101240, code);
		// The gather request carries only the room number, 1.
		Assert.Equal(new byte[] { 1 }, fields);
		// The reply sets gold to 420, which is 300 plus the mercenary's 120. The mercenary output
		// drops to 0 and the room's gather button hides.
		server.Send(-101240, (byte)1, 420);
		Assert.True(FramesUntil(() => Label(Dungeon + "m_coinLabel") == "Lv.2  Gold 420"));
		Assert.Equal("[c7e8ef]0[2fdcd6] / [-]0", Label(Dungeon + "m_mercenOutputLabel"));
		Assert.False(EngineHost.FindByPath(Dungeon + "m_modelDeployObject/Room1/gatherButton").activeSelf);
	}

	[Fact]
	public void TheBattleReportIsRefusedWhileThereIsNoBattleData()
	{
		EnterDungeon();
		// With no battle data yet, the button only shows the tip and the deploy view stays open.
		Assert.True(EngineHost.Click(Dungeon + "Menu/Button_BattleInfo"));

		Assert.Equal("No battle data", Label("UIRoot/CommonUI/MsgTips"));
		Assert.True(EngineHost.FindByPath(Dungeon + "m_modelDeployObject").activeSelf);
	}

	[Fact]
	public void RemovingAModelSendsItsTypeAndIdAndTheReplyTakesItsOutputAway()
	{
		EnterDungeon();
		Assert.True(EngineHost.Click(Dungeon + "m_modelDeployObject/Room2/removeButton"));
		var (code, fields) = server.Receive();
		Assert.Equal(101238, code);
		// The fields are byte 1 then the big-endian int 11: the coin box's type and id, as sent in
		// its -101237 message.
		Assert.Equal(new byte[] { 1, 0, 0, 0, 11 }, fields);

		// After the reply the coin output reads 0, and only the mercenary remains in the model
		// list.
		server.Send(-101238, (byte)1, 11);
		Assert.True(FramesUntil(() => Label(Dungeon + "m_coinOutputLabel") == "[c7e8ef]0[2fdcd6] / [-]0"));
		Assert.Single(HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonModelData.m_modelList);
	}

	[Fact]
	public void TheScoreLayerAsksForTheRankingAndAnEmptyRankingKeepsTheRowsWithATip()
	{
		EnterDungeon();
		Assert.True(EngineHost.Click(Dungeon + "Menu/Button_Score"));
		Assert.Equal(101244, server.Receive().code);
		// The row shows rank 1, Bob, levels 30 and 5 and score 980 from these fields, and the
		// final 7 appears as My rank.
		server.Send(-101244, (byte)1, 2001, (byte)1, 5400, (short)30, "Bob", (byte)5, (byte)1, (byte)2, 980, 600, (byte)1, 3, 7);
		Assert.True(FramesUntil(() => Label(Dungeon + "m_scoreListObject/m_rowLabels0") == "1  Bob  Lv.30  Lv.5  980"));
		Assert.Equal("[7eadb8]My rank [c7e8ef]7", Label(Dungeon + "m_scoreListObject/m_myRankLabel"));

		// A reply with count 0 shows the tip but leaves the earlier rows on screen.
		server.Send(-101244, (byte)0, 0);
		Assert.True(FramesUntil(() => Label("UIRoot/CommonUI/MsgTips") == "Temporary no Point Rank data"));
		Assert.Equal("1  Bob  Lv.30  Lv.5  980", Label(Dungeon + "m_scoreListObject/m_rowLabels0"));
	}

	// Adventure's Mello Chamber entry, the entry reply, the enter button and the map of room 1 (8 nodes, next roll 3, price 20).
	void EnterChamber(string rewards = "2001|1")
	{
		// Shows the Pve group of the adventure window so its MiShi entry can be clicked, which
		// sends 101601.
		JingJiChangWindow adventure = HKUIManager.GetInstance().OpenWindow<JingJiChangWindow>(HKUIDefine.WindowType.JingJiChangWindow, false);
		adventure.ShowGroup(JingJiChangWindow.GroupStyle.Pve, "Adventure");
		Assert.True(EngineHost.Click("UIRoot/CommonUI/JingJiChangWindow/Groups/Pve/MiShi"));
		Assert.Equal(101601, server.Receive().code);
		server.Send(-101601, (byte)1);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.QueromitCityWindow)));

		Assert.True(EngineHost.Click("UIRoot/CommonUI/HKQueromitCityWindow/EnterBtn"));
		Assert.Equal(101602, server.Receive().code);
		// The map string has 8 nodes separated by "|", hence Step 0/8. The 500 becomes room 1's
		// coin reward and the rewards string its item list.
		server.Send(-101602, (byte)1, (byte)0, (byte)3, (short)20, "1|2|3|4|5|6|2|6", (byte)1, 500, 100, rewards, (short)0);
		Assert.True(FramesUntil(() => Label(Chamber + "roomLabel") == "Room 1  Step 0/8"));
	}

	[Fact]
	public void TheChamberRunsFromAdventureThroughDiceTriggerAndNextRoom()
	{
		EnterChamber();
		Assert.Equal("HKScene_QueRomit", HKToolsUtil.GetCurrentSceneNameByRuntime());
		Assert.Equal(500, QueRomitManager.GetInstance().Map.Rewards[1].Coin);
		// Giving the hero 5 dice lets the throw go out; with none, the click is refused as shown
		// further down.
		HKSpriteManager.GetInstance().Hero.Data.queromitDiceTimes = 5;

		Assert.True(EngineHost.Click(Chamber + "DiceBtn"));
		var (code, fields) = server.Receive();
		Assert.Equal(101603, code);
		Assert.Equal(new byte[] { 0 }, fields);
		// With first byte 0, the roll 5 becomes Next and the entry's next roll 3 becomes the
		// current one, hence Dice 3 Next 5. -101604 then moves three steps and opens the item
		// window.
		server.Send(-101603, (byte)0, (byte)5, (short)1);
		server.Send(-101604, 2, 3, 3, "2001|2");
		Assert.True(FramesUntil(() => Label(Chamber + "roomLabel") == "Room 1  Step 3/8"));
		Assert.Equal("Dice 3  Next 5", Label(Chamber + "diceLabel"));
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GetItemWindow));

		Assert.True(EngineHost.Click(Chamber + "NextRoomBtn"));
		Assert.Equal(101606, server.Receive().code);
		// -101608 arrives before the room reply and gives the pass label its BUFF 5001. -101606
		// builds room 2 from a new 8-node map, after which one trap is found for 4.
		server.Send(-101608, true, 5001);
		server.Send(-101606, (byte)2, "2|5|1|3|4|6|2|6");
		Assert.True(FramesUntil(() => Label(Chamber + "roomLabel") == "Room 2  Step 0/8"));
		Assert.Equal("stage cleared BUFF 5001", Label(Chamber + "passLabel"));
		Assert.Single(HKGuanQiaPlay.GetTrap(4));
	}

	[Fact]
	public void ARoomRewardWithCoinsOnlyStillOpensTheChamber()
	{
		// An empty rewards string still opens the chamber, with room 1 holding coins but no items.
		EnterChamber("");
		Assert.Empty(QueRomitManager.GetInstance().Map.Rewards[1].Items);
	}

	[Fact]
	public void ThrowingWithNoDiceLeftIsRefusedAndNothingIsSent()
	{
		EnterChamber();
		// No dice were given, so the click only shows the tip. The next request received is the
		// buy request 101605, which shows that no throw was sent.
		Assert.True(EngineHost.Click(Chamber + "DiceBtn"));

		Assert.Equal("Remaining dices is finished. Purchase dice now or leave the instance.", Label("UIRoot/CommonUI/MsgTips"));
		HKRequestManager.getInstance().reqQueRomitBuyDice();
		Assert.Equal(101605, server.Receive().code);
	}

	[Fact]
	public void ARollForAnotherPositionOnlyCountsTheSixes()
	{
		EnterChamber();
		// First byte 4 is another position, so only the sixes count (short 2) reaches Dice_666.
		// Current stays 0 and Next stays 3 from the entry reply.
		server.Send(-101603, (byte)4, (byte)6, (short)2);

		Assert.True(FramesUntil(() => QueRomitManager.GetInstance().Map.Dice_666 == 2));
		Assert.Equal(0, QueRomitManager.GetInstance().Map.CurrentNumber);
		Assert.Equal(3, QueRomitManager.GetInstance().Map.NextNumber);
	}
}
