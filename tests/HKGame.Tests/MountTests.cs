/*
 * Drives the mount window against a scripted server. Each test feeds the mount reply (-104502) and
 * the shard reply (-104601), opens the window through the module-open event, clicks a button, then
 * checks the request the client sent and the labels and mount data that the reply produced.
 * Refusal tests assert that server.HasRequest stays false, so a blocked click sent nothing.
 * Replies for player 2002 stand for another player and must leave the own mount data untouched.
 * The constructor runs before every test, putting hero 1001 on the map and opening the CommonUI
 * root so paths under Win can be found.
 */
using UnityEngine;
using Xunit;

/// <summary>The mount replies, the mount window (ride, dismount, stage, level, compose) and its refusals.</summary>
public class MountTests : ConnectedTest
{
	/// <summary>
	/// Every mount-window label and button is looked up under this prefix.
	/// </summary>
	const string Win = "UIRoot/CommonUI/HKUIMountWindow/";

	public MountTests()
	{
		// 1001 is the own player id that the -104504 and -104506 replies carry in these tests;
		// replies carrying 2002 belong to someone else.
		HKSpriteManager.heroId = 1001;
		HKSpriteManager.GetInstance().HeroEnterMap(Vector3.zero);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.CommonUI, true);
	}

	static HKMountDataManager Mounts => HKMountDataManager.GetInstance();

	// -104502 at that level (30 exp, no mount shown) with the owned mounts (id, stage pairs); -104601 with
	// 25 War Wolf shards; then the menu's mount button.
	void OpenMountWindow(int level, params byte[] owned)
	{
		// The reply starts with the level, an exp of 30, shown mount 0 (none) and the number of
		// (id, stage) pairs. For example, OpenMountWindow(2, 1, 1, 2, 1) yields level 2 with pair
		// count 2: mount 1 at stage 1 and mount 2 at stage 1.
		var fields = new System.Collections.Generic.List<object> { level, 30, (byte)0, (byte)(owned.Length / 2) };
		foreach (byte b in owned) fields.Add(b);
		server.Send(-104502, fields.ToArray());
		// One shard entry of 25 War Wolf shards (item 9951), which the window later shows against
		// a need of 20.
		server.Send(-104601, 1, 9951, 25);
		// Waiting for the shard data first means the window is built with the shards already
		// present.
		Assert.True(FramesUntil(() => Mounts.mountChips.Count == 1));
		HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, (int)HKModuleDefine.moduleType.Mount);
		// A non-null level label marks the window as drawn.
		Assert.True(FramesUntil(() => Label(Win + "detail/labelLevel") != null));
	}

	// -100508: n Mount Feed (item 9953) in the bag.
	void GiveFeed(int n)
	{
		// After the item id and count come fixed filler fields; the wait ends once the bag reports
		// exactly n of item 9953.
		server.Send(-100508, 9953, n, (byte)2, (short)21, 0, (short)0);
		Assert.True(FramesUntil(() => HKRoleItemManager.GetInstance().getCountByItemModelId(9953) == n));
	}

	[Fact]
	public void TheMountAndShardRepliesFillTheMountWindow()
	{
		// Level 2 with mounts 1 (War Wolf) and 2 (Storm Tiger), both at stage 1, fill rows 0 and
		// 1.
		OpenMountWindow(2, 1, 1, 2, 1);

		Assert.Equal("[02a90a]War Wolf[-] 1Grade", Label(Win + "detail/leftItemLabels0"));
		Assert.Equal("[3495d6]Storm Tiger[-] 1Grade", Label(Win + "detail/leftItemLabels1"));
		Assert.Equal("[2fdcd6]25[-][7eadb8]/20[-]", Label(Win + "detail/labelUpStageNum"));
		Assert.Equal("2", Label(Win + "detail/labelLevel"));
	}

	[Fact]
	public void RideAndDismountGoThroughTheMountUpReply()
	{
		OpenMountWindow(2, 1, 1, 2, 1);

		Assert.True(Click(Win + "detail/btnRide"));
		var (code, fields) = server.Receive();
		Assert.Equal(104506, code);
		// The ride request body is one big-endian int, 1 here and 0 for the dismount below.
		Assert.Equal(new byte[] { 0, 0, 0, 1 }, fields);
		// The reply names player 1001, then mount 1 and a byte 1; this sets currShowMountId to 1
		// and flips the button to Dismount.
		server.Send(-104506, 1001, (byte)1, (byte)1);
		Assert.True(FramesUntil(() => Mounts.currShowMountId == 1));
		Assert.Equal("Rode[02a90a]War Wolf[-]", Label("UIRoot/CommonUI/MsgTips"));
		Assert.Equal("Dismount", Label(Win + "detail/btnRide/Label"));
		Assert.EndsWith("(Riding)", Label(Win + "detail/leftItemLabels0"));

		Assert.True(Click(Win + "detail/btnRide"));
		(code, fields) = server.Receive();
		Assert.Equal(104506, code);
		Assert.Equal(new byte[] { 0, 0, 0, 0 }, fields);
		// The dismount reply is shorter: only the player id and a 0 byte, which clears
		// currShowMountId.
		server.Send(-104506, 1001, (byte)0);
		Assert.True(FramesUntil(() => Mounts.currShowMountId == 0));
		Assert.Equal("Ride", Label(Win + "detail/btnRide/Label"));
	}

	[Fact]
	public void AStageUpShowsTheAdvancedMount()
	{
		OpenMountWindow(2, 1, 1, 2, 1);

		Click(Win + "detail/btnUpStage");
		Assert.Equal("Mount advance", Label(Win + "m_titleLabel"));
		Click(Win + "upStage/upStageObj/btnUpStage");
		Assert.Equal(104504, server.Receive().code);
		// Stage-up reply for player 1001: mount 1 now at stage 2, which both the result panel and
		// mountGets[1] reflect.
		server.Send(-104504, 1001, (byte)1, (byte)2);

		Assert.True(FramesUntil(() => Label(Win + "upStage/getObj/labelGetStage") == "2Grade"));
		Assert.Equal("Congrats for successful advance", Label(Win + "upStage/getObj/labelTitle"));
		Assert.Equal(2, Mounts.mountGets[1].Stage);
	}

	[Fact]
	public void ALevelUpRaisesTheMountLevel()
	{
		OpenMountWindow(2, 1, 1);
		GiveFeed(5);

		Click(Win + "detail/btnUpGrade");
		var (code, fields) = server.Receive();
		Assert.Equal(104505, code);
		Assert.Equal(new byte[] { 0, 0, 0, 0 }, fields);
		// The level field 3 of this reply becomes the shown level; the leading byte 0 and trailing
		// 0 are sent as-is.
		server.Send(-104505, (byte)0, 3, 0);

		Assert.True(FramesUntil(() => Label(Win + "detail/labelLevel") == "3"));
		Assert.Equal("Level Up success", Label("UIRoot/CommonUI/CommonMsg"));
	}

	[Fact]
	public void AnUpgradeAtTheTopLevelIsRefused()
	{
		// At level 3 the client refuses the upgrade by itself, even with feed in the bag, and
		// shows the max-level tip.
		OpenMountWindow(3, 1, 1);
		GiveFeed(5);

		Click(Win + "detail/btnUpGrade");

		Assert.Equal("Mount max Lv. reached, unable to upgrade", Label("UIRoot/CommonUI/MsgTips"));
		Assert.False(server.HasRequest);
	}

	[Fact]
	public void AnUpgradeWithoutMountFeedPointsToWhereItComesFrom()
	{
		// With no Mount Feed in the bag, the click opens the item-source window instead of sending
		// 104505.
		OpenMountWindow(2, 1, 1);

		Click(Win + "detail/btnUpGrade");

		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.ItemFromWindow));
		Assert.False(server.HasRequest);
	}

	[Fact]
	public void AnUpgradeBeforeTheMountLevelArrivedPointsToFeedToo()
	{
		// No -104502 reply is sent, so the mount level has never arrived; the upgrade click must
		// still fall back to the feed source window.
		HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, (int)HKModuleDefine.moduleType.Mount);
		Assert.True(FramesUntil(() => Label(Win + "detail/labelLevel") != null));

		Click(Win + "detail/btnUpGrade");

		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.ItemFromWindow));
		Assert.False(server.HasRequest);
	}

	[Fact]
	public void AnUnownedMountIsComposedAndArrivesAtStageOne()
	{
		// Only mount 2 is owned, so the selected War Wolf (mount 1) is unowned and its stage
		// button offers Compose.
		OpenMountWindow(2, 2, 1);

		Assert.Equal("Compose", Label(Win + "detail/btnUpStage/Label"));
		Click(Win + "detail/btnUpStage");
		Click(Win + "upStage/upStageObj/btnCompose");
		Assert.Equal(104503, server.Receive().code);
		// The compose reply names mount 1, which arrives at stage 1.
		server.Send(-104503, (byte)1);

		Assert.True(FramesUntil(() => Label(Win + "upStage/getObj/labelTitle") == "Congratulation, you have receive"));
		Assert.Equal(1, Mounts.mountGets[1].Stage);
	}

	[Fact]
	public void AStageUpOfAnotherPlayerLeavesTheOwnMountsAlone()
	{
		OpenMountWindow(2, 1, 1);

		// Stage-up for player 2002. The shard reply sent after it acts as a marker: once the count
		// reads 5, the earlier reply has been handled, so the unchanged stage 1 shows it was
		// ignored.
		server.Send(-104504, 2002, (byte)1, (byte)2);
		server.Send(-104601, 1, 9951, 5);
		Assert.True(FramesUntil(() => Mounts.GetNumByItemId(9951) == 5));

		Assert.Equal(1, Mounts.mountGets[1].Stage);
	}

	[Fact]
	public void AnotherPlayerRidesAndDismountsInTheMainCity()
	{
		// The scene name is set before Bob appears, since this test is about riding in the main
		// city.
		HKLoadSceneManager.GetInstance().currSceneName = "HKScene_MainCity";
		// -100101 brings player 2002, named Bob, into view; the wait below finds him by his id as
		// a string.
		server.Send(-100101, (short)1, 2002, "Bob", (byte)1, (byte)0, (short)10, 500, 500, 3f, 1f, 0f, 1f);
		Assert.True(FramesUntil(() => HKSpriteManager.GetInstance().FindPlayrById("2002") != null));
		HKPlayerL bob = (HKPlayerL)HKSpriteManager.GetInstance().FindPlayrById("2002");

		// A ride reply for 2002 changes only Bob's mount state; the own currShowMountId stays 0.
		server.Send(-104506, 2002, (byte)2, (byte)1);
		Assert.True(FramesUntil(() => bob.MountModule.isMountState));
		Assert.Equal(0, Mounts.currShowMountId);

		server.Send(-104506, 2002, (byte)0);
		Assert.True(FramesUntil(() => !bob.MountModule.isMountState));
	}
}
