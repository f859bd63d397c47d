/*
 * Covers the space rift and the world boss windows against a scripted server, plus CommonTools'
 * number and time formatting. Each test opens its window, takes the request the window sends with
 * Request, answers with a reply, and checks labels, open windows and the next request.
 * OpenRiftList and OpenWorldBoss set up the shared starting state. The constructor sets the hero
 * id to 1001 in three places (static heroId, Data.id, LocalId), so replies naming 1001, such as
 * the buff reply and the ranking, are taken as the own player's.
 */
using UnityEngine;
using Xunit;

/// <summary>The space rift (list, details, defending, time rewards, buffs, result) and the world boss (window, ranking, entering, result); CommonTools' formatting as they show it.</summary>
public class RiftTests : ConnectedTest
{
	const string Rift = "UIRoot/CommonUI/HKUIRiftWindow/riftlistWin/";
	const string Boss = "UIRoot/CommonUI/HKWorldBossWindow/";

	public RiftTests()
	{
		HKSpriteManager.heroId = 1001;
		HKSpriteManager.GetInstance().Hero.Data.id = 1001;
		HKSpriteManager.GetInstance().Hero.LocalId = "1001";
	}

	// The rift window with three rifts: 1 defended by one (normal), 2 being challenged, 3 empty; 45 minutes defended, nothing claimed.
	void OpenRiftList()
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.RiftWindow, false);
		// Opening the window sends the list request 104001; it is consumed here before the reply
		// is sent.
		Request(104001);
		// Rows table/0 to table/2 hold rifts 1 to 3, as the request bodies 1 (details of row 0)
		// and 3 (defence of row 2) show later.
		server.Send(-104001, (short)3, 1, 1, 1, 0, 1, 1, 0, 2, 2, 0, 0, 0, 2, 120, 3, 1, 0, 0, 0, 1, 0, 45, (short)0);
		// The wait ends when the last row's difficulty is drawn, which means every row is filled.
		Assert.True(FramesUntil(() => Label(Rift + "scrollView/table/2/labelDifficulty") == "Normal"));
	}

	[Fact]
	public void TheRiftListFromTheServerFillsTheRowsAndTheDefenceTime()
	{
		OpenRiftList();
		Assert.Equal("Hard", Label(Rift + "scrollView/table/1/labelDifficulty"));
		Assert.Equal("[5e7479]challenging[-]", Label(Rift + "scrollView/table/1/labelStatus"));
		Assert.Equal("45min", Label(Rift + "labelCurrTime"));
		// With 45 minutes defended, the first time reward can be taken (IsReceive true) and the
		// second cannot yet; after it is taken, the first reads false too.
		Assert.True(EngineHost.FindByPath(Rift + "rewardItems0").GetComponent<HKRiftRewardItem>().IsReceive());
		Assert.False(EngineHost.FindByPath(Rift + "rewardItems1").GetComponent<HKRiftRewardItem>().IsReceive());
	}

	[Fact]
	public void ARiftsDetailsShowItsDefendersAndDefendingItSendsAnApplication()
	{
		OpenRiftList();
		Assert.True(EngineHost.Click(Rift + "scrollView/table/0"));
		// Clicking row 0 asks for the details of rift 1, a big-endian int 1.
		Assert.Equal(new byte[] { 0, 0, 0, 1 }, Request(104007));
		server.Send(-104007, 1, (short)1, 2001, 1, "Bob", 30, 5000, (short)0);
		Assert.True(FramesUntil(() => Label(Rift + "riftDetailsTips/defensePlayers0/nameLabel") == "Bob"));

		Assert.True(EngineHost.Click(Rift + "riftDetailsTips/btnDefense"));
		// Rift 1 already has a defender, so defending it sends the application 104003; the empty
		// rift 3 uses 104002 instead.
		Assert.Equal(new byte[] { 0, 0, 0, 1 }, Request(104003));
		Assert.Equal("defend application has been sent，please waiting for leader approval", Label("UIRoot/CommonUI/MsgTips"));
	}

	[Fact]
	public void DefendingARiftUnderChallengeIsRefused()
	{
		OpenRiftList();
		Assert.True(EngineHost.Click(Rift + "scrollView/table/1"));
		Assert.True(EngineHost.Click(Rift + "riftDetailsTips/btnDefense"));

		Assert.Equal("Timelapse in challenge state, unable to join defence", Label("UIRoot/CommonUI/MsgTips"));
		// After one frame, every queued request is drained and checked to be neither defence
		// request.
		EngineHost.Frame();
		while (server.HasRequest)
			Assert.DoesNotContain(server.Receive().code, new[] { 104002, 104003 });
	}

	[Fact]
	public void AReachedTimeRewardIsTakenOnceAndShown()
	{
		OpenRiftList();
		Assert.True(EngineHost.Click(Rift + "rewardItems0"));
		Assert.Equal(new byte[] { 0, 0, 0, 1 }, Request(104021));
		// The reply confirms reward 1, and the client opens GetItemWindow with 10000 of the item.
		server.Send(-104021, 1);

		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GetItemWindow)));
		Assert.Equal("10000", Label("UIRoot/CommonUI/HKGetItemWindow/grid/itemTemplate(Clone)/numLabel"));
		Assert.False(EngineHost.FindByPath(Rift + "rewardItems0").GetComponent<HKRiftRewardItem>().IsReceive());
	}

	[Fact]
	public void DefendingAnEmptyRiftEntersItWhereABuffIsBoughtAndTheRoundEndsOnTheResultScreen()
	{
		OpenRiftList();
		Assert.True(EngineHost.Click(Rift + "scrollView/table/2"));
		Assert.True(EngineHost.Click(Rift + "riftDetailsTips/btnDefense"));
		Assert.Equal(new byte[] { 0, 0, 0, 3 }, Request(104002));
		// An empty -104002 reply is enough to enter the rift scene and close the list window.
		server.Send(-104002);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.RiftSceneWin)));
		Assert.True(CommonTools.IsInRift());
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.RiftWindow));

		const string Scene = "UIRoot/CommonUI/HKUIRiftSceneWin/";
		EngineHost.Frame();
		Assert.True(EngineHost.Click(Scene + "btnStrengMagic"));
		Assert.Equal("Attack +10%", Label(Scene + "strengMagicTips/m_wrap/grid/itemPrefab(Clone)/labelGoldAdd"));
		EngineHost.Frame();
		Assert.True(EngineHost.Click(Scene + "strengMagicTips/m_wrap/grid/itemPrefab(Clone)/btnGoldAdd"));
		// The buff purchase request carries buff id 101.
		Assert.Equal(new byte[] { 0, 0, 0, 101 }, Request(101401));
		// The buff reply for player 1001 gives buff 101 with 600f, and it lands in the hero's buff
		// table.
		server.Send(-101401, 1001, 101, 600f);
		Assert.True(FramesUntil(() => HKSpriteManager.GetInstance().Hero.SpriteBuff.buffs.ContainsKey(101)));

		// Result byte 2 shows the failed-defence grade window; byte 0 afterwards makes the client
		// send 101102, which Request consumes.
		server.Send(-104010, (byte)2);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GradeWindow)));
		Assert.Equal("Defend failed", Label("UIRoot/CommonUI/HKUIGradeWindow/riftDescLabel"));
		server.Send(-104010, (byte)0);
		Assert.True(FramesUntil(() => server.HasRequest));
		Request(101102);
	}

	// The herald's window with today's boss 7001 (3 entries left, the next costs 50 diamonds).
	void OpenWorldBoss()
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.WorldBossWindow, false);
		Request(101334);
		server.Send(-101334, 7001, 7002, 3, 50, 20, 0, (short)1, 3001);
		Assert.True(FramesUntil(() => Label(Boss + "BossNameUILabel") == "Titan of Flame"));
	}

	[Fact]
	public void CommonToolsFormatsTimesAndNumbersAsTheRiftAndMountWindowsShowThem()
	{
		// 90061 s is 86400 + 3600 + 60 + 1, giving "1Day01:01:01"; 61 s under an hour gives only
		// minutes and seconds, "01:01".
		Assert.Equal("1Day01:01:01", CommonTools.GetMinTypeBySecond(90061));
		Assert.Equal("01:01", CommonTools.GetMinTypeBySecond(61));
		// 135 min is 2 h 15 min; 120 min drops the zero minutes and gives "2h".
		Assert.Equal("2h15min", CommonTools.GetHMinByMin(135));
		Assert.Equal("2h", CommonTools.GetHMinByMin(120));
		// 0.1234 is 12.34%, shown with one decimal as "12.3%".
		Assert.Equal("12.3%", CommonTools.ConvertAddValue(0.1234f));
		// 3601 s is just over one hour and rounds up to 2.
		Assert.Equal(2, CommonTools.GetHourRoundUp(3601));
		Assert.Equal("9999", CommonTools.ItemValueFormat(9999));
	}

	[Fact]
	public void TheWorldBossWindowShowsTheBossAndItsRanking()
	{
		OpenWorldBoss();
		Assert.Equal("No. of challenge:3", Label(Boss + "EnterTimesUILabel"));

		Assert.True(EngineHost.Click(Boss + "tabs/rank"));
		// The ranking request carries 9, and the reply echoes it as its first byte.
		Assert.Equal(new byte[] { 0, 0, 0, 9 }, Request(102301));
		server.Send(-102301, (byte)9, 2, (short)2, 2001, "Bob", 2, 1001, "Ann", 1);
		Assert.True(FramesUntil(() => Label(Boss + "l_child_self_paiming") == "My Ranking: 2"));
		Assert.Contains(Boss + "rankWin/ScrollContent/grid/itemPrefab(Clone)/nameLabel: Bob", EngineHost.Show());
		// Switching to the rank tab hides the info panel.
		Assert.False(EngineHost.FindByPath(Boss + "infoWin").activeSelf);
	}

	[Fact]
	public void EnteringTheWorldBossEndsOnTheResultScreen()
	{
		OpenWorldBoss();
		// The -101331 reply moves the client into the world boss scene and closes the herald's
		// window.
		server.Send(-101331, 120f, 0f, 80f);
		Assert.True(FramesUntil(() => HKApplicationEvent.IsInWorldBossScene()));
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.WorldBossWindow));

		// Two result rows: Ann with 0.6 and one reward (item 1311, 5000), shown as "60%  Gold
		// x5000"; Bob with 0.4 and a reward count of 0, shown with no reward.
		server.Send(-102904, (short)2, "Ann", 0.6f, (short)1, 1311, 5000, "Bob", 0.4f, (short)0);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.TimeSpaceGradeWindow)));
		Assert.Equal("Ann  60%  Gold x5000", Label("UIRoot/CommonUI/HKTimeSpaceGradeWindow/playerLabels0"));
		Assert.Equal("Bob  40%", Label("UIRoot/CommonUI/HKTimeSpaceGradeWindow/playerLabels1"));
	}
}
