/*
 * These tests fill the mercenary data singleton through roster, delete, soul and slot replies.
 * They then drive the mercenary window, its star-up, fight-slot, soul and recruit views, and the
 * recommended line-up window. SendRoster is the common starting point: three mercenaries with 501
 * in fight slot 1. OpenMercenWindow adds the menu event on top. Each test checks the requests read
 * back from the socket and the labels, data fields and tip messages the client shows. The checks
 * also confirm that no request is sent when a rule refuses the action.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The mercenary roster replies, the mercenary window, recruit results, souls and the battle line-up.</summary>
public class MercenTests : ConnectedTest
{
	const string Win = "UIRoot/CommonUI/HKMercenWindowManager/";
	const string List = "UIRoot/CommonUI/HKMercenListWindow/";

	public MercenTests()
	{
		// The property table is static, so it is filled once across tests.
		if (HKSpritePropertyDefine.PropertyType.Count == 0)
			HKSpritePropertyDefine.InitProperty(null);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenRoot(HKUIDefine.RootType.CommonUI, true);
	}

	/// <summary>
	/// Shorthand for the mercenary data singleton, which every reply below writes into.
	/// </summary>
	static HKMercenNetData Net => HKMercenNetData.GetInstance();

	// One mercenary of the 101207 roster: id, kind, star, level, fight slot, hp, read flag, element value.
	static object[] Mercen(int id, int kind, byte star, short level, byte slot, int hp, byte read, int element)
	{
		// Record layout: id, kind, star, level, two zero bytes, fight slot, hp, fixed stats, read
		// flag, more stats, a short 0, a kind-dependent string, the element value, then three
		// trailing zero fields.
		return new object[] { id, kind, star, level, (byte)0, (byte)0, slot, hp, 150, 80, 30, 20, 150, 120, read, 900, 10, 300,
			(short)0, kind == 1001 ? "20|1" : "40|1", element, (byte)0, 0, 0 };
	}

	// Two Flame Knights (501 in slot 1, 502 new) and a Frost Archer (503).
	void SendRoster()
	{
		// The roster opens with a byte count of 3 and ends with a short 3 after the records.
		var fields = new List<object> { (byte)3 };
		fields.AddRange(Mercen(501, 1001, 1, 5, 1, 1500, 1, 10));
		fields.AddRange(Mercen(502, 1001, 1, 3, 0, 1300, 0, 10));
		fields.AddRange(Mercen(503, 1002, 1, 4, 0, 1150, 1, 12));
		fields.Add((short)3);
		server.Send(-101207, fields.ToArray());
		Assert.True(FramesUntil(() => Net.m_mercenNetData.Count == 3));
	}

	void OpenMercenWindow()
	{
		SendRoster();
		// The window is opened through the same module event the menu broadcasts. This runs the
		// same check for whether any mercenary exists.
		HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, (int)HKModuleDefine.moduleType.Mercen);
		// The name label exists only once the window has been built and its first mercenary
		// chosen.
		Assert.True(FramesUntil(() => Label(Win + "detailInfo/m_mercenInfoObject/m_nameLabel") != null));
	}

	// ---- roster replies ----

	[Fact]
	public void TheRosterReplyFillsTheMercenariesAndTheirFightSlots()
	{
		SendRoster();

		Assert.Equal("Flame Knight", Net.GetMercenBaseDataById(501).model.m_name_i18n);
		// For the Frost Archer, the record's element value 12 lands in the ice field.
		Assert.Equal(12, Net.GetMercenBaseDataById(503).model.elment_ice);
		// 502 was sent with read flag 0, so it is marked unread.
		Assert.True(Net.GetMercenBaseDataById(502).unread);
		// Only 501 came with a nonzero slot, so slot 1 maps to 501 and no other slot is taken.
		Assert.Equal(new Dictionary<int, int> { { 1, 501 } }, Net.m_indexDic);
		Assert.Equal(new HashSet<int> { 1001, 1002 }, Net.m_hadMercenKind);
	}

	[Fact]
	public void ADeleteReplyDropsTheMercenaryAndFreesItsSlot()
	{
		SendRoster();
		// Delete reply: a byte count of 2, then ids 501 and 999. Since 999 is not in the roster,
		// the count goes from 3 to 2.
		server.Send(-101209, (byte)2, 501, 999);

		Assert.True(FramesUntil(() => Net.m_mercenNetData.Count == 2));
		Assert.Null(Net.GetMercenBaseDataById(501));
		// Removing 501 also clears its entry for slot 1.
		Assert.Empty(Net.m_indexDic);
	}

	[Fact]
	public void TheSoulReplyKeepsOnlyTheSoulsStillOwned()
	{
		// Soul reply: an int count, then pairs of soul id and amount, here 9501 with 12 and 9502
		// with 3.
		server.Send(-103801, 2, 9501, 12, 9502, 3);
		Assert.True(FramesUntil(() => Net.GetMercenHunNumForItemId(9501) == 12));
		server.Send(-103801, 1, 9502, 0);
		Assert.True(FramesUntil(() => Net.GetMercenHunNumForItemId(9502) == 0));
		// 9501 is absent from the second reply but keeps its 12, so a reply changes only the souls
		// it names.
		Assert.Equal(12, Net.GetMercenHunNumForItemId(9501));
	}

	// ---- mercenary window ----

	[Fact]
	public void TheMenuOpensTheWindowOnTheFirstMercenaryWithTheRosterBeside()
	{
		OpenMercenWindow();

		Assert.Equal("[02a90a]Flame Knight[-]", Label(Win + "detailInfo/m_mercenInfoObject/m_nameLabel"));
		Assert.Equal("Flame Knight Lv.5", Label(List + "m_items0/m_levelLabel"));
		Assert.Equal("Frost Archer Lv.4", Label(List + "m_items2/m_levelLabel"));
		// Clicking the third list row moves the detail view to the Frost Archer 503.
		Assert.True(Click(List + "m_items2"));
		Assert.Equal("[3495d6]Frost Archer[-]", Label(Win + "detailInfo/m_mercenInfoObject/m_nameLabel"));
	}

	[Fact]
	public void WithoutMercenariesTheMenuAsksToRecruit()
	{
		HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, (int)HKModuleDefine.moduleType.Mercen);

		Assert.Equal("You don't have any mercenary, please recruit mercenary", Label("UIRoot/CommonUI/MsgTips"));
		// No roster was sent, so the refusal tip shows and the window is never created.
		Assert.Null(EngineHost.FindByPath(Win));
	}

	[Fact]
	public void TheStarUpSendsTheMaterialAndTheReplyRaisesTheStar()
	{
		// One item record, laid out as in the item tests: model 9450, count 2, grade 3, position
		// 20, capacity 0, no gem slots.
		server.Send(-100508, 9450, 2, (byte)3, (short)20, 0, (short)0);   // two Star Stones
		OpenMercenWindow();
		Assert.True(Click(Win + "detailInfo/m_jinjieButton"));
		Assert.True(Click(Win + "upStarWin/autoInlayBtn"));
		// Auto-pick fills the material slot with 502, the other Flame Knight, at level 3.
		Assert.True(FramesUntil(() => Label(Win + "upStarWin/materialItemList0/m_levelLabel") == "Flame Knight Lv.3"));
		Assert.True(Click(Win + "upStarWin/startBtn"));

		var (code, fields) = server.Receive();
		Assert.Equal(101203, code);
		// 501 = 1*256 + 245 as an int, then a byte count of 1, then 502 = 1*256 + 246.
		Assert.Equal(new byte[] { 0, 0, 1, 245, 1, 0, 0, 1, 246 }, fields);   // 501, one material: 502
		// The reply carries the mercenary id and its new star as a byte. The window shows level 2,
		// and add_hp becomes 75.
		server.Send(-101203, 501, (byte)2);
		Assert.True(FramesUntil(() => Label("UIRoot/CommonUI/MsgTips") == "Star Upgrade Success"));
		Assert.Equal("[5F7477]Lv.[C6E7EC]2", Label(Win + "upStarWin/lv_Now_Label"));
		Assert.Equal(75f, Net.GetMercenBaseDataById(501).model.add_hp);
	}

	[Fact]
	public void AStarUpWithoutASecondOfTheKindIsRefused()
	{
		OpenMercenWindow();
		Assert.True(Click(List + "m_items2"));
		Assert.True(Click(Win + "detailInfo/m_jinjieButton"));
		Assert.True(Click(Win + "upStarWin/autoInlayBtn"));

		// The Frost Archer 503 has no second of its kind in the roster, so no material is picked.
		Assert.Equal("Not enough Material mercenary", Label("UIRoot/CommonUI/MsgTips"));
		Assert.Empty(Net.materialList);
		Assert.False(server.HasRequest);
	}

	[Fact]
	public void ABoughtSlotTakesAMercenaryFromTheList()
	{
		// 60 diamonds cover the 50-diamond slot price, so the confirm dialog opens instead of the
		// refusal tip.
		HKSpriteManager.GetInstance().Hero.Data.Diamond = 60;
		OpenMercenWindow();
		Assert.True(Click(Win + "detailInfo/m_fightButton"));
		Assert.True(Click(Win + "fightWin/itemList1/m_buyButton"));
		Assert.Equal("Confirm spend[77e8ef]50[-]diamond(s) to unlock?", Label("UIRoot/CommonUI/DialogWindow/Content"));
		Assert.True(Click("UIRoot/CommonUI/DialogWindow/OkBtn"));
		Assert.Equal(101215, server.Receive().code);
		// The reply's byte is the new slot count, which raises PositionNum from its starting value
		// to 2.
		server.Send(-101215, (byte)2);
		Assert.True(FramesUntil(() => Net.PositionNum == 2));
		Assert.False(EngineHost.FindByPath(Win + "fightWin/itemList1/m_buyObject").activeSelf);

		Assert.True(Click(Win + "fightWin/itemList1/m_addButton"));
		Assert.True(Click(List + "m_items2"));
		var (code, fields) = server.Receive();
		Assert.Equal(101206, code);
		// 503 = 1*256 + 247 as an int, then slot 2 as an int.
		Assert.Equal(new byte[] { 0, 0, 1, 247, 0, 0, 0, 2 }, fields);   // 503 to slot 2
		// Placement reply: a short count of 1, then the mercenary id and its slot as a byte.
		server.Send(-101206, (short)1, 503, (byte)2);
		Assert.True(FramesUntil(() => Label(Win + "fightWin/itemList1/m_infoObject/m_nameLabel") == "[3495d6]Frost Archer[-] Lv.4"));
	}

	[Fact]
	public void ASlotBeyondTheDiamondsIsRefused()
	{
		// 30 diamonds fall short of the 50 price, so only the tip shows.
		HKSpriteManager.GetInstance().Hero.Data.Diamond = 30;
		OpenMercenWindow();
		Assert.True(Click(Win + "detailInfo/m_fightButton"));
		Assert.True(Click(Win + "fightWin/itemList1/m_buyButton"));

		Assert.Equal("Need to spend[77e8ef]50[-]diamond(s) to unlock", Label("UIRoot/CommonUI/MsgTips"));
		Assert.False(server.HasRequest);
	}

	// ---- recruit results ----

	[Fact]
	public void TheCombinedMercenaryShowsOnlyOverTheSoulView()
	{
		OpenMercenWindow();
		var model = new HKMercenAndItemModel { type = HKMercenAndItemModel.recruityType.mercen, mercenBaseData = Net.GetMercenBaseDataById(503) };
		// While the soul view is not showing, this call opens nothing.
		HKMercenGetManager.GetInstance().ShowMercenhunHeCheng(model);
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MercenGetWindow));

		Assert.True(Click(List + "m_hunButton"));
		HKMercenGetManager.GetInstance().ShowMercenhunHeCheng(model);
		Assert.Equal("[3495d6]Frost Archer[-]", Label("UIRoot/CommonUI/HKMercenGetWindow/itemDetail/item/nameLabel"));
	}

	[Fact]
	public void TheStarUpPlanButtonOpensTheRecruitWindowWithItsState()
	{
		// The recruit-state reply is sent before the window opens, so the recruit window shows the
		// free state.
		server.Send(-101212, (byte)1, 0, 3, (byte)1);
		OpenMercenWindow();
		Assert.True(Click(Win + "detailInfo/m_jinjieButton"));
		Assert.True(Click(Win + "upStarWin/btnMercenRecruit"));

		// Opening recruit closes the mercenary window, and the detail model records the star-up
		// page as where it came from.
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MercenWindow));
		Assert.Equal(MercenDetailDataModel.openType.UpStart, Net.detailModel.OpenTypeWin);
		Assert.Equal("[2fdcd6]Free now", Label("UIRoot/CommonUI/HKMercenRecruitWindow/m_freeLabel"));
	}

	[Fact]
	public void TheTenRecruitShowsWhatCameAndOpensItsDetails()
	{
		OpenMercenWindow();
		Assert.True(Click(Win + "detailInfo/m_jinjieButton"));
		Assert.True(Click(Win + "upStarWin/btnMercenRecruit"));
		Assert.True(Click("UIRoot/CommonUI/HKMercenRecruitWindow/m_tenButton"));
		var (code, fields) = server.Receive();
		Assert.Equal(101201, code);
		// The ten-recruit request is the single byte 10.
		Assert.Equal(new byte[] { 10 }, fields);

		// Result reply: a byte count, then per result a type byte. Type 0 is followed by a
		// mercenary id, and type 1 by an item model and count. Here that is 503, then Star Stones
		// ×2 and ×4.
		server.Send(-101201, (byte)3, (byte)0, 503, (byte)1, 9450, 2, (byte)1, 9450, 4);   // the Frost Archer 503, Star Stones
		const string Ten = "UIRoot/CommonUI/HKMercenGetWindow/tenDetail/";
		Assert.True(FramesUntil(() => Label(Ten + "items1/showDataGO/labelNum") == "2"));
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MercenRecruitWindow));
		EngineHost.Frame();   // the get window's Start wires its clicks
		Assert.True(Click(Ten + "items0"));
		Assert.Equal("[3495d6]Frost Archer[-] Lv.4", Label("UIRoot/CommonUI/HKMercenGetWindow/detail/m_nameLabel"));
		Assert.True(Click(Ten + "items1"));
		// An item result opens the item information window, not the mercenary detail.
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.ItemInfomationWindow));

		// the next ten with two results, the Frost Archer's detail still open: only its own results show
		server.Send(-101201, (byte)2, (byte)1, 9450, 5, (byte)1, 9450, 6);
		// Two results fill items0 and items1. items2 from the three-result reply is hidden, and
		// the mercenary detail is closed.
		Assert.True(FramesUntil(() => Label(Ten + "items0/showDataGO/labelNum") == "5"));
		Assert.False(EngineHost.FindByPath(Ten + "items2/showDataGO").activeInHierarchy);
		Assert.False(EngineHost.FindByPath("UIRoot/CommonUI/HKMercenGetWindow/detail").activeSelf);
	}

	// ---- souls and the guild soul donation ----

	[Fact]
	public void TheSoulsTabListsEachSoulAgainstWhatTheCombineNeeds()
	{
		server.Send(-103801, 1, 9501, 12);
		OpenMercenWindow();
		Assert.True(Click(List + "m_hunButton"));

		// The soul list draws cloned prefab rows under the wrap grid, so the row is found by its
		// clone name.
		const string Row = Win + "detailInfo/m_mercenHunObject/m_hunList/m_wrap/grid/itemPrefab(Clone)/";
		Assert.Equal("Mercenary Soul", Label(Win + "m_titleLabel"));
		Assert.Equal("[3495d6]Frost Archer Soul[-]", Label(Row + "m_nameLabel"));
		// The owned amount 12 is shown against the 20 the combine needs.
		Assert.Equal("[7eadb8][aa1236]12[-] / 20", Label(Row + "labelNum"));
		Assert.False(EngineHost.FindByPath(Win + "detailInfo/m_mercenInfoObject").activeSelf);
	}

	[Fact]
	public void TheCombineTipStaysWhileASoulCanBeCombinedAndGoesOnceNoneCan()
	{
		var city = HKCityMainManager.GetInstance();
		// Both amounts are at or above 20, so the combine tip is still due after the second reply.
		server.Send(-103801, 1, 9501, 30);   // a Frost Archer needs 20
		server.Send(-103801, 1, 9501, 22);   // fewer, but still enough
		Assert.True(FramesUntil(() => Net.GetMercenHunNumForItemId(9501) == 22));
		Assert.True(city.ShowMercenHunTips());
		Assert.Contains(HKModuleDefine.moduleType.Mercen, city.showTipModules);

		// 12 is below the 20 needed, so no soul can be combined and the module drops out of the
		// tip list.
		server.Send(-103801, 1, 9501, 12);
		Assert.True(FramesUntil(() => Net.GetMercenHunNumForItemId(9501) == 12));
		Assert.False(city.ShowMercenHunTips());
		Assert.DoesNotContain(HKModuleDefine.moduleType.Mercen, city.showTipModules);
	}

	[Fact]
	public void ADonationOfASoulNotOwnedIsRefused()
	{
		// No soul reply was sent, so 9501 is not owned and the donation stops before any request.
		HKMercenHunListManager.GetInstance().DonationGuildMercenHun(new GuildMercenDonationItemModel { id = 7, mercenHunId = 9501 });

		Assert.Equal("You don't have[3495d6]Frost Archer Soul[-]，unable to donate", Label("UIRoot/CommonUI/MsgTips"));
		Assert.False(server.HasRequest);
	}

	[Fact]
	public void ADonationOfAnOwnedSoulIsSent()
	{
		server.Send(-103801, 1, 9501, 12);
		Assert.True(FramesUntil(() => Net.GetMercenHunNumForItemId(9501) == 12));
		HKMercenHunListManager.GetInstance().DonationGuildMercenHun(new GuildMercenDonationItemModel { id = 7, mercenHunId = 9501 });

		var (code, fields) = server.Receive();
		Assert.Equal(104304, code);
		// The request carries the donation entry id 7 as an int32, not the soul id.
		Assert.Equal(new byte[] { 0, 0, 0, 7 }, fields);
	}

	[Fact]
	public void TheDonationReplyShowsItsRewardInTheGetItemWindow()
	{
		// The donation reply is the soul id as an int.
		server.Send(-104304, 9501);

		// guild_mc_donate: 9501 rewards 500 Gold and a Star Stone.
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GetItemWindow)));
		Assert.Equal("500", Label("UIRoot/CommonUI/HKGetItemWindow/grid/itemTemplate(Clone)/numLabel"));
		// Two material items are shown, the gold and the Star Stone.
		Assert.Equal(2, HKUIManager.GetInstance().GetWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, false).GetComponentsInChildren<HKMaterialItem>().Length);
	}

	// ---- battle switch and recommended line-up ----

	const string TuiJian = "UIRoot/CommonUI/HKTuiJinMercenBattleWindow/";

	[Fact]
	public void AgainstAFireBossTheIceMercenaryIsRecommendedAndSentToTheFreeSlot()
	{
		SendRoster();
		// Two slots now exist. Slot 1 holds 501, so slot 2 is free.
		server.Send(-101215, (byte)2);
		Assert.True(FramesUntil(() => Net.PositionNum == 2));
		// Event 1160 with a boss element opens the recommended line-up window.
		HKEventSystem.getInstance().broadcastEvent(1160, (int)HKSpriteDefine.HKElementDefine.Fire);

		// The current list shows 501 at level 5, and the recommended item_100 is 503 at level 4.
		Assert.Equal("5", Label(TuiJian + "m_currnetMercenaryList0/m_level"));
		Assert.Equal("4", Label(TuiJian + "m_mercenItemList/item_100/m_level"));
		Assert.True(Click(TuiJian + "m_mercenItemList/item_100"));
		var (code, fields) = server.Receive();
		Assert.Equal(101206, code);
		// Clicking the recommendation sends the same bytes as a manual placement of 503 into slot
		// 2.
		Assert.Equal(new byte[] { 0, 0, 1, 247, 0, 0, 0, 2 }, fields);
	}

	[Fact]
	public void AStagesEnterButtonRecommendsItsElementAndStartsTheStage()
	{
		SendRoster();
		// Stage reply: a short count of 1, then stage 10101 and an int 0.
		server.Send(-101103, (short)1, 10101, 0);
		Assert.True(FramesUntil(() => HKChapterDataManager.GetInstance().GetFuBenDatById(10101) != null));
		HKEventSystem.getInstance().broadcastEvent(1102, 10101);   // the map on the stage's chapter, then the stage's page
		// The stage event first sends request 101117 before its description page opens.
		Assert.Equal(101117, server.Receive().code);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Instance_DefaultDiscribe)));
		Assert.True(Click("UIRoot/CommonUI/HKIntanceDescribe/m_enterInstanceLayer/m_enterButton"));

		// instance_config 900 (the Forest Road's) is Ice: the Frost Archer, not in a slot, is recommended.
		Assert.Equal("4", Label(TuiJian + "m_mercenItemList/item_100/m_level"));
		Assert.True(Click(TuiJian + "m_enterInstance"));
		var (code, fields) = server.Receive();
		Assert.Equal(101101, code);
		// 10101 = 39*256 + 117 and 900 = 3*256 + 132, both as int32.
		Assert.Equal(new byte[] { 0, 0, 39, 117, 0, 0, 3, 132 }, fields);   // 10101, config 900
	}

	[Fact]
	public void TheBattleSwitchWindowShowsTheLineUpOnlyInABattle()
	{
		SendRoster();
		server.Send(-101206, (short)1, 503, (byte)2);
		Assert.True(FramesUntil(() => Net.m_indexDic.Count == 2));
		// In the main city scene, the switch window refuses to open.
		HKLoadSceneManager.GetInstance().currSceneName = "HKScene_MainCity";
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenSwitchWindow, false);
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MercenSwitchWindow));

		HKLoadSceneManager.GetInstance().currSceneName = "HKScene_WorldBoss02";
		var win = HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenSwitchWindow, false).GetComponent<HKUIMercenSwitchWindow>();
		// Slot 0 shows 501's kind icon and slot 1's button carries 503. The third entry is hidden
		// because only two slots are filled.
		Assert.Equal("Mercen_1001", win.Mercenls[0].Icon.spriteName);
		Assert.Equal(503, win.Mercenls[1].GetComponent<HKUIButton>().id);
		Assert.False(win.Mercenls[2].gameObject.activeSelf);
	}

	[Fact]
	public void TakingOffAMercenaryWithNoOtherOfTheElementIsRefused()
	{
		// Slot 1 holds the Flame Knight 501; three slots open, two empty, but one Flame Knight (502) to fill them.
		SendRoster();
		// Three slots are opened, leaving two empty beside 501.
		server.Send(-101215, (byte)3);
		Assert.True(FramesUntil(() => Net.PositionNum == 3));
		HKEventSystem.getInstance().broadcastEvent(1160, (int)HKSpriteDefine.HKElementDefine.Wind);   // Fire is recommended
		// Touching the current list's first entry tries to take 501 off.
		Assert.True(Click(TuiJian + "m_currnetMercenaryList0"));

		Assert.Equal(HKI18NDefine.Instance_Mercen17, Label("UIRoot/CommonUI/MsgTips"));
		// The refusal comes from the client, so nothing reaches the socket.
		Assert.False(server.HasRequest);
	}
}
