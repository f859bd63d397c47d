/*
 * These tests drive item, mail, gem and stamina screens against a server socket. Each test sends
 * the reply frames that fill the client's data managers, clicks the UI by scene path, then checks
 * two things: the request bytes read back from the socket, and the labels that later replies
 * redraw. SendItems builds the bag and worn-equipment replies from the Item helper, and the
 * helpers for opening windows build on it. Any request the server reads is checked against the
 * big-endian fields the client wrote.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Equipment collection, mail, item information/sources/bag updates, gem inlay, currency bar.</summary>
public class ItemTests : ConnectedTest
{
	const string Gather = "UIRoot/CommonUI/HKGatherEquipWindow/";
	const string Bag = "UIRoot/CommonUI/HKPackWindow/";
	const string Inlay = "UIRoot/CommonUI/HKForgeWindow/inlay/";
	const string Mail = "UIRoot/CommonUI/HKChatWindow/contactsUI/";
	const string Tips = "UIRoot/CommonUI/MsgTips";

	public ItemTests()
	{
		// The property table is static and outlives the scene reset, so it is filled only on the
		// first test that finds it empty.
		if (HKSpritePropertyDefine.PropertyType.Count == 0)
			HKSpritePropertyDefine.InitProperty(null);
		// Hero id 1001 matches the first field of the -100401 property reply in the stamina test,
		// so that reply applies to this hero.
		HKSpriteManager.heroId = 1001;
		HKSpriteManager.GetInstance().Hero.Data.id = 1001;
		HKSpriteManager.GetInstance().Hero.LocalId = "1001";
		HKUIManager.GetInstance().OpenRoot(HKUIDefine.RootType.CommonUI, true);
	}

	static HKItemDataL At(int pos) => HKRoleItemManager.GetInstance().getItemByPostion(pos);

	// One item as C100508_OneItemBack reads it: model, count, grade, position, capacity, gem slots.
	static object[] Item(int model, int num, short pos, params int[] stones)
	{
		// Field order is model int, count int, grade byte 2, position short, capacity int 0,
		// gem-slot count short, then one int per gem slot, where 0 is an open slot.
		var f = new List<object> { model, num, (byte)2, pos, 0, (short)stones.Length };
		foreach (int s in stones) f.Add(s);
		return f.ToArray();
	}

	// The bag (two Dragon Eyes at 101), then the iron set worn at 1..worn (the sword with swordSlots open gem slots).
	void SendItems(int worn = 8, int swordSlots = 1)
	{
		// The bag reply opens with a short item count of 1 and carries the two Dragon Eyes at
		// position 101.
		var bag = new List<object> { (short)1 };
		bag.AddRange(Item(3001, 2, 101));
		server.Send(-100501, bag.ToArray());
		// The sword at position 1 gets swordSlots zeros, so it has that many open gem slots.
		// Positions 2..worn carry models 2002 upward with none.
		var body = new List<object> { (short)worn };
		for (int i = 1; i <= worn; i++)
			body.AddRange(i == 1 ? Item(2001, 1, 1, new int[swordSlots]) : Item(2000 + i, 1, (short)i));
		server.Send(-100500, body.ToArray());
		// Waiting for the last worn position to be filled confirms that both replies have been
		// handled.
		Assert.True(FramesUntil(() => At(worn) != null));
	}

	// Mail 501 with 500 gold, 50 diamonds and a Dragon Eye: in the mail list (101701), or read and taken (100702).
	static object[] Mail501(bool taken) => new object[] { 501, "Welcome", "A gift.", 1765670400L, taken, taken, 500, 50, 0, 0, 0, 0, 0, (short)1, 3001, 1 };

	/// <summary>
	/// The mail reply must be handled before the chat window opens, so the mail tab (items3) draws
	/// a list with one mail.
	/// </summary>
	void OpenMailChannel()
	{
		var all = new List<object> { (short)1 };
		// Mail501 carries id 501, title, text, a long, the two taken flags, 500 gold and 50
		// diamonds, five zero amounts, then a short item count of 1 with model 3001 and count 1.
		all.AddRange(Mail501(false));
		server.Send(-100701, all.ToArray());
		Assert.True(FramesUntil(() => HKChatDataManager.GetInstance().mailData.MailList.Count == 1));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.ChatWindow);
		Assert.True(Click(Mail + "items3"));
	}

	// The Iron Sword chosen in the forge's inlay page.
	void OpenInlayOnTheSword(int swordSlots = 1)
	{
		// Eight worn pieces put the sword at position 1, and picking bag grid 1 selects it for
		// inlay.
		SendItems(8, swordSlots);
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.ForgeWindow);
		Assert.True(Click("UIRoot/CommonUI/HKForgeWindow/mainUI/inlayBtn"));
		Assert.True(Click(Inlay + "equipItem"));
		Assert.True(Click(Bag + "grid/1"));
		Assert.Equal("Iron Sword", Label(Inlay + "mainItemLabel"));
	}

	void OpenBuyStamina(int diamonds)
	{
		// The diamond total is set before the window opens, so the purchase check reads this
		// value.
		HKSpriteManager.GetInstance().Hero.Data.Diamond = diamonds;
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.MainHeroInfo);
		EngineHost.Frame();
		Assert.True(Click("UIRoot/CityUI/HKHeroInfoWindow/treaSure/SP/addIcon"));
	}

	// ---- equipment collection ----

	[Fact]
	public void ClaimingAFullSetSendsItsIdAndTheReplyMarksItCompleted()
	{
		SendItems();
		// Set reply: a byte count of 1, then set id 1, name, description, a byte 2, a short 10 and
		// three ints.
		server.Send(-104701, (byte)1, (byte)1, "Iron Set", "Wear eight iron pieces", (byte)2, (short)10, 100, 20, 10);
		Assert.True(FramesUntil(() => HKGatherEquipDataManager.GetInstance().gatherEquipData.Count == 1));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GatherEquipWindow);
		// With all eight iron pieces worn, the progress shows 8/8 and the claim button can be
		// pressed.
		Assert.Equal("(8/8)", Label(Gather + "item_grid/1/progress_label"));

		Assert.True(Click(Gather + "item_grid/1/activeBtn"));
		var (code, fields) = server.Receive();
		Assert.Equal(104702, code);
		// The claim request carries only the set id, as one byte.
		Assert.Equal(new byte[] { 1 }, fields);
		server.Send(-104702, (byte)1, (byte)1);
		// Once completed, the row is found under the name 100001 rather than 1.
		Assert.True(FramesUntil(() => Label(Gather + "item_grid/100001/state_label") == "Completed"));
	}

	[Fact]
	public void ASetWithAPieceMissingCannotBeClaimed()
	{
		SendItems(7);
		server.Send(-104701, (byte)1, (byte)1, "Iron Set", "Wear eight iron pieces", (byte)2, (short)10, 100, 20, 10);
		Assert.True(FramesUntil(() => HKGatherEquipDataManager.GetInstance().gatherEquipData.Count == 1));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GatherEquipWindow);

		// With SendItems(7), only seven of the eight pieces are worn.
		Assert.Equal("(7/8)", Label(Gather + "item_grid/1/progress_label"));
		Assert.Equal("Uncomplete", Label(Gather + "item_grid/1/state_label"));
		// EngineHost.Click is called directly here because the button refuses the touch, so it
		// returns false and no request goes out.
		Assert.False(EngineHost.Click(Gather + "item_grid/1/activeBtn"));
	}

	[Fact]
	public void AClonedRowsClaimSendsOnlyItsOwnId()
	{
		SendItems();
		// Two sets with ids 4 and 6. Row 6 is built by cloning the first row, so it must still
		// carry its own id.
		server.Send(-104701, (byte)2, (byte)4, "Iron Set", "Wear eight iron pieces", (byte)2, (short)10, 100, 20, 10,
			(byte)6, "Iron Set II", "Wear eight iron pieces", (byte)2, (short)10, 100, 20, 10);
		Assert.True(FramesUntil(() => HKGatherEquipDataManager.GetInstance().gatherEquipData.Count == 2));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GatherEquipWindow);

		// row 6 is a copy of row 4 (the window clones its first row)
		Assert.True(Click(Gather + "item_grid/6/activeBtn"));
		var (code, fields) = server.Receive();
		Assert.Equal(104702, code);
		Assert.Equal(new byte[] { 6 }, fields);
		// Nothing further waits on the socket, so the clone did not also send row 4's id.
		Assert.False(server.HasRequest);
	}

	// ---- mail ----

	[Fact]
	public void AMailShowsItsAttachmentsAndTakingThemReadsTheMail()
	{
		OpenMailChannel();
		Assert.Equal("[c7e8ef]Welcome[-]", Label(Mail + "mail0/m_titleLabel"));
		// Grid cells 5 and 6 hold the gold and diamond amounts of Mail501.
		Assert.Equal("500", Label(Mail + "mail0/m_itemGrid/5/numLabel"));
		Assert.Equal("50", Label(Mail + "mail0/m_itemGrid/6/numLabel"));
		Assert.Equal("Touch to receive", Label(Mail + "mail0/m_rewardLabel"));

		Assert.True(Click(Mail + "mail0/m_getRewardCol"));
		var (code, fields) = server.Receive();
		Assert.Equal(100702, code);
		// The mail id 501 as a big-endian int32: 1*256 + 245.
		Assert.Equal(new byte[] { 0, 0, 1, 245 }, fields);
		// The -100702 reply carries the same mail with both taken flags set, which marks it as
		// rewarded.
		server.Send(-100702, Mail501(true));
		Assert.True(FramesUntil(() => HKChatDataManager.GetInstance().mailData.MailList[0].isGetReward));
		// Clicking the mail tab again redraws the list from the updated mail data.
		Assert.True(Click(Mail + "items3"));
		Assert.Equal("Received", Label(Mail + "mail0/m_rewardLabel"));
	}

	// ---- item information, sources, bag updates ----

	[Fact]
	public void AnAttachedItemOpensItsInformation()
	{
		// The bag is filled first so that the information window's count shows the two Dragon Eyes
		// owned.
		SendItems();
		OpenMailChannel();
		Assert.True(Click(Mail + "mail0/m_itemGrid/7"));

		const string Info = "UIRoot/CommonUI/HKUIItemInfomationWindow/";
		Assert.Equal("2", Label(Info + "MaterialItem/numLabel"));
		Assert.Equal("ATK+15", Label(Info + "MaterialItem/attrLabel"));
		Assert.Equal("[7eadb8]A gem for weapons: mounted, it adds attack.[-]", Label(Info + "itemDescLabel"));
	}

	[Fact]
	public void TheSourcesButtonListsWhereTheGemComesFrom()
	{
		OpenInlayOnTheSword();
		Assert.True(Click(Inlay + "gemFromBtn"));

		const string From = "UIRoot/CommonUI/HKUIItemFromWindow/";
		// The leading number is the owned count, 2 from the bag reply.
		Assert.Equal("[77e8ef]2", Label(From + "ItemUILabels1"));
		var rows = EngineHost.FindByPath(From + "ItemRoot").GetComponentsInChildren<HKUIItemToUnitPre>();
		Assert.Equal(new[] { "Main Quest", "Attend" }, System.Array.ConvertAll(rows, r => r.NameLabel.text));
	}

	[Fact]
	public void BagRepliesAddCountAndRemoveItems()
	{
		SendItems();
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.BagWindow);
		Assert.Equal("2", Label(Bag + "grid/101/numLabel"));

		// -100508 adds a single item record, here five of model 4001 at position 102.
		server.Send(-100508, Item(4001, 5, 102));
		Assert.True(FramesUntil(() => Label(Bag + "grid/102/numLabel") == "5"));
		// -100505 sets the count at a position: position 101 now holds 3.
		server.Send(-100505, (short)101, (short)3);
		Assert.True(FramesUntil(() => Label(Bag + "grid/101/numLabel") == "3"));
		// -100502 removes the item at position 102, and its bag cell is hidden.
		server.Send(-100502, (short)102);
		Assert.True(FramesUntil(() => At(102) == null));
		Assert.False(EngineHost.FindByPath(Bag + "grid/102").activeSelf);
	}

	// ---- gem inlay ----

	[Fact]
	public void AGemIsInlaidIntoTheOpenSlotAndRemovedAgain()
	{
		OpenInlayOnTheSword();
		Assert.True(Click(Inlay + "stoneItemList0"));
		Assert.True(Click(Bag + "grid/101"));
		var (code, fields) = server.Receive();
		Assert.Equal(100508, code);
		// The fields are a short sword position, a byte slot index, then a short gem position.
		Assert.Equal(new byte[] { 0, 1, 0, 0, 101 }, fields);   // sword at 1, slot 0, gem at 101
		// The sword now holds gem 3001 in its slot, and the bag count at 101 drops from 2 to 1.
		server.Send(-100508, Item(2001, 1, 1, 3001));
		server.Send(-100505, (short)101, (short)1);
		Assert.True(FramesUntil(() => Label(Tips) == "Gem Mounting success"));

		Assert.True(Click(Inlay + "stoneItemList0"));
		Assert.True(Click(Inlay + "removeBtn"));
		(code, fields) = server.Receive();
		Assert.Equal(100508, code);
		// Removal sends only the sword position and the slot.
		Assert.Equal(new byte[] { 0, 1, 0 }, fields);
		// A gem id of 0 empties the slot. The tip shows the attack lost, and StoneIds holds 0
		// again.
		server.Send(-100508, Item(2001, 1, 1, 0));
		Assert.True(FramesUntil(() => Label(Tips) == "[02a90a]Iron Sword[-]   [ba976a]ATK[-][00e7a3] -15[-]"));
		Assert.Equal(new[] { 0 }, At(1).StoneIds);
	}

	[Fact]
	public void AutoInlaySendsTheNextSlotOnlyOnceTheSwordHasComeBack()
	{
		// The sword has two open slots, so auto-inlay has a second slot to fill.
		OpenInlayOnTheSword(2);
		Assert.True(Click(Inlay + "autoInlayBtn"));
		Assert.Equal(new byte[] { 0, 1, 0, 0, 101 }, Request(100508));
		server.Send(-100505, (short)101, (short)1);
		// The bag update alone does not trigger the second slot. It waits for the sword's own
		// record to come back.
		EngineHost.Frames(20);
		Assert.False(server.HasRequest);

		server.Send(-100508, Item(2001, 1, 1, 3001, 0));
		Assert.True(FramesUntil(() => Label(Tips) == "Gem Mounting success"));
		// With slot 0 now filled, the next request targets slot 1 with the same gem position.
		Assert.Equal(new byte[] { 0, 1, 1, 0, 101 }, Request(100508));
	}

	[Fact]
	public void UnlockingASlotWithoutEnoughDiamondsIsTurnedAway()
	{
		OpenInlayOnTheSword();
		// Only slot 0 is open, so slot 1 is locked and shows its 5-diamond price.
		Assert.Equal("5Diamonds\nunlocked", Label(Inlay + "stoneItemList1/tipLabel"));
		Assert.True(Click(Inlay + "stoneItemList1"));

		Assert.Equal("Not enough Diamonds, fail to open", Label(Tips));
		Assert.False(server.HasRequest);
	}

	[Fact]
	public void WithEnoughDiamondsUnlockingASlotAsksThenSends()
	{
		OpenInlayOnTheSword();
		// The diamond total is set to exactly the price of 5, which is enough to pass the check.
		HKSpriteManager.GetInstance().Hero.Data.Diamond = 5;
		Assert.True(Click(Inlay + "stoneItemList1"));
		Assert.Equal("Require[77e8ef]5[-]diamond(s) to unlock，confirm unlock？", Label("UIRoot/CommonUI/DialogWindow/Content"));
		Assert.True(Click("UIRoot/CommonUI/DialogWindow/OkBtn"));

		var (code, fields) = server.Receive();
		Assert.Equal(100508, code);
		// The unlock request carries only the sword's short position, 1.
		Assert.Equal(new byte[] { 0, 1 }, fields);
		// Inlay_Type 3 records that the pending request is an unlock.
		Assert.Equal(3, HKForgeDataManager.GetInstance().Inlay_Type);
	}

	// ---- currency bar, stamina purchase ----

	[Fact]
	public void TheStaminaPlusShowsThePriceAndConfirmingBuysEnergy()
	{
		OpenBuyStamina(50);
		// The first purchase costs 20 diamonds for 120 energy, and the hero has 50.
		Assert.StartsWith("[c7e8ef]Spend[77e8ef]20[-]diamonds to purchase[77e8ef]1[-]time[77e8ef]120[-]energy?", Label("UIRoot/CommonUI/HKBuySpConfirmUI/msgLabel"));
		Assert.True(Click("UIRoot/CommonUI/HKBuySpConfirmUI/okBtn"));

		var (code, fields) = server.Receive();
		Assert.Equal(100401, code);
		Assert.Equal(new byte[] { (byte)HKBuySpConfirmUI.styleTypeDefine.Sp }, fields);
		// Property reply: hero id 1001, a short count of 1, the CURR_SP property as a short, and
		// the value 120.
		server.Send(-100401, 1001, (short)1, (short)HKSpritePropertyDefine.CURR_SP, 120);
		Assert.True(FramesUntil(() => Label("UIRoot/CityUI/HKHeroInfoWindow/treaSure/SP/numLabel") == "120/0"));
		Assert.True(Click("UIRoot/CityUI/HKHeroInfoWindow/treaSure/SP/addIcon"));
		// After one purchase, the next price shown rises from 20 to 40.
		Assert.StartsWith("[c7e8ef]Spend[77e8ef]40[-]", Label("UIRoot/CommonUI/HKBuySpConfirmUI/msgLabel"));
	}

	[Fact]
	public void WithTooFewDiamondsTheStaminaBuyTurnsToRecharge()
	{
		// Ten diamonds are below the 20-diamond price, so the confirm button opens the recharge
		// dialog instead of sending 100401.
		OpenBuyStamina(10);
		Assert.True(Click("UIRoot/CommonUI/HKBuySpConfirmUI/okBtn"));

		Assert.True(EngineHost.FindByPath("UIRoot/CommonUI/HKRechargeConfirmUI").activeSelf);
		Assert.False(server.HasRequest);
	}
}
