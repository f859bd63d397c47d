/*
 * Checks the recharge and reward screens against the fake game server. Tests fill client managers
 * with reply frames, open windows through HKUIManager or events, click by scene path, and read
 * each request the client writes back with server.Receive. They compare the request's code and the
 * raw big-endian bytes of its fields. Where a click must not reach the server, server.HasRequest
 * is checked false right after it. The platform and the shared table data a test changes are put
 * back in finally blocks, so later tests in the run start from the same state.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>Recharge, VIP and discount packs, limited offers, activities, carnival, sign-in, login gifts.</summary>
public class RechargeTests : ConnectedTest
{
	const string Recharge = "UIRoot/CommonUI/HKUIRechargeMenuWindow/";
	const string Vip = "UIRoot/CommonUI/HKUIBuyVipWindow/";
	const string Offers = "UIRoot/CommonUI/HKXianshitehuiWindow/itemGrid/itemPrefab(Clone)/";
	const string Activity = "UIRoot/CommonUI/HKActivityWindow/";

	public RechargeTests()
	{
		// The property table is static, so it is initialised only while it is still empty; later
		// tests in the same run find it filled and skip the call.
		if (HKSpritePropertyDefine.PropertyType.Count == 0)
			HKSpritePropertyDefine.InitProperty(null);
	}

	/// <summary>
	/// activeInHierarchy also needs every parent to be active. A missing object counts as not
	/// shown.
	/// </summary>
	static bool Shown(string path) => EngineHost.FindByPath(path)?.activeInHierarchy == true;

	/// <summary>
	/// Builds the eight fields of one catalogue entry in frame order. For example, Offer("d60",
	/// 0.99f, …) puts the float 0.99 and the string "$0.99" next to each other.
	/// </summary>
	static object[] Offer(string id, float price, string name) =>
		new object[] { id, price, "$" + price, "icon", name, "text", "appstore", (byte)0 };

	void SendCatalogue()
	{
		// The entry count 2 comes first, then the two entries' fields in one flat row.
		server.Send(-103201, Flatten(new object[] { 2 }, Offer("d60", 0.99f, "60 Diamonds"), Offer("d300", 4.99f, "300 Diamonds")));
		Assert.True(FramesUntil(() => Shown(Recharge + "CardRoot/CardPre(Clone)")));
	}

	[Fact]
	public void TheCatalogueReplyOpensTheRechargeMenuAndBuyingOnTheDesktopTellsThePlayer()
	{
		SendCatalogue();
		Assert.Equal(2, HKRechargeManager.GetInstance().Commondities.Count);
		Assert.Equal("60 Diamonds", Label(Recharge + "CardRoot/CardPre(Clone)/NameUiLabel"));

		Assert.True(EngineHost.Click(Recharge + "CardRoot/CardPre(Clone)"));
		// On the desktop platform the tests run on, a purchase only shows this tip and sends
		// nothing.
		Assert.Equal("This function can use on mobile phone", Label("UIRoot/CommonUI/MsgTips"));
		Assert.Equal(0, HKSpriteManager.GetInstance().Hero.Data.GetAllDiamond());
	}

	[Fact]
	public void OnADeviceTheOfferGoesToBillingWhichAnswersUnpaidAndAddsNoDiamonds()
	{
		SendCatalogue();
		RuntimePlatform desktop = Application.platform;
		// The platform is switched for the click only and restored in finally, so a failed click
		// cannot leave later tests on a phone platform.
		Application.platform = RuntimePlatform.IPhonePlayer;
		try
		{
			Assert.True(EngineHost.Click(Recharge + "CardRoot/CardPre(Clone)"));
		}
		finally
		{
			Application.platform = desktop;
		}
		// The waiting window opened for the payment is closed again by the unpaid answer.
		GameObject waiting = EngineHost.FindByPath("UIRoot/CommonUI/WaittingWindow");
		Assert.NotNull(waiting);
		Assert.False(waiting.activeSelf);
		Assert.Equal(0, HKSpriteManager.GetInstance().Hero.Data.GetAllDiamond());
		// The unpaid answer sends nothing to the game server.
		Assert.False(server.HasRequest);
	}

	[Fact]
	public void TheRechargePromptRunsItsCallbackOnOkAndOnTheBackground()
	{
		bool? answer = null;
		HKDialogTools.GetInstance().openRechargeConfirmUI(ok => answer = ok);
		EngineHost.Frame();
		Assert.Equal("Not enough diamonds, TopUp now?", Label("UIRoot/CommonUI/HKRechargeConfirmUI/msgLabel"));
		Assert.True(EngineHost.Click("UIRoot/CommonUI/HKRechargeConfirmUI/okBtn"));
		Assert.True(answer);
		// OK also sends the catalogue request 103201 besides calling back with true.
		Assert.Equal(103201, server.Receive().code);

		answer = null;
		HKDialogTools.GetInstance().openRechargeConfirmUI(ok => answer = ok);
		// A tap on the background mask calls back with false and hides the prompt.
		Assert.True(EngineHost.Click("UIRoot/CommonUI/HKRechargeConfirmUI/bgMask"));
		Assert.False(answer);
		Assert.False(Shown("UIRoot/CommonUI/HKRechargeConfirmUI"));
	}

	[Fact]
	public void TheVipReplyFillsTheVipWindowAndItsPackCannotBeBoughtWithTooFewDiamonds()
	{
		server.Send(-104101, 20, (short)0, (short)0);
		Assert.True(FramesUntil(() => HKVIPDataController.GetInstance().CurrentRechargeValue == 20));
		// The VIP level is set directly on the hero data, not by a reply.
		HKSpriteManager.GetInstance().Hero.Data.VipLevel = 1;
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.VipRechargeWindow);
		Assert.Equal("[7EADB8]Top up again[2FDCD6]280[-] diamonds to become [C7E8EF]VIP 2", Label(Vip + "UpInfos2/Value"));
		Assert.Equal("[C7E8EF]Purchase", Label(Vip + "YhlbCards0/infos1"));

		Assert.True(EngineHost.Click(Vip + "YhlbCards0/buyBtn"));
		Assert.Equal("Not enough Diamonds", Label("UIRoot/CommonUI/DialogWindow/Content"));
		// The hero has no diamonds here, so the pack is refused on the client side and no request
		// is sent.
		Assert.False(server.HasRequest);
	}

	[Fact]
	public void TheFirstTopUpPackPaysWhileUnboughtAndTakesItsRewardOnceBought()
	{
		server.Send(-103203, Flatten(new object[] { 0 }, Offer("pack", 0.99f, "First Pack"),
			new object[] { (short)3, 4001, 5, 3001, 1, 9450, 1, "2001" }));
		Assert.True(FramesUntil(() => HKRechargeManager.GetInstance().mYhlbData.YhlbItems.Count == 3));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.YhlbWindow);
		Assert.Equal("TopUp", Label("UIRoot/CommonUI/HKUIYhlbWindow/ButtonTitle"));

		// This reply alone turns the button from TopUp to Receive.
		server.Send(-103204, 1);
		Assert.True(FramesUntil(() => Label("UIRoot/CommonUI/HKUIYhlbWindow/ButtonTitle") == "Receive"));
		Assert.True(EngineHost.Click("UIRoot/CommonUI/HKUIYhlbWindow/buyBtn"));
		Assert.Equal(103204, server.Receive().code);
	}

	[Fact]
	public void LimitedOffersListTheFirstKindAndBuyWhenTheDiamondsSuffice()
	{
		// 100 diamonds is enough for the first offer, so the click below goes to the server.
		HKSpriteManager.GetInstance().Hero.Data.Diamond = 100;
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.XianshitehuiWindow);
		// Opening the window requests the list at once, before any reply.
		Assert.Equal(104402, server.Receive().code);
		Assert.Equal("Weekend Offers", Label("UIRoot/CommonUI/HKXianshitehuiWindow/titleLabel"));
		Assert.Equal("Health Potion", Label(Offers + "m_LabelName"));
		Assert.Equal("[c7e8ef]20%Off", Label(Offers + "m_LabelSaleNum"));

		Assert.True(EngineHost.Click(Offers + "m_BtnBuy"));
		var (code, fields) = server.Receive();
		Assert.Equal(104403, code);
		// The buy request is one big-endian int, 1.
		Assert.Equal(new byte[] { 0, 0, 0, 1 }, fields);
	}

	[Fact]
	public void TheListReplyAndTheBuyReplyShowTheirOffersBought()
	{
		HKSpriteManager.GetInstance().Hero.Data.Diamond = 100;
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.XianshitehuiWindow);
		Assert.Equal(104402, server.Receive().code);
		// The one entry, 2, marks the second row bought and leaves the first.
		server.Send(-104402, (short)1, 2);
		HKUIXianshitehuiItemItem[] rows() => EngineHost.FindByPath("UIRoot/CommonUI/HKXianshitehuiWindow/itemGrid").GetComponentsInChildren<HKUIXianshitehuiItemItem>();
		Assert.True(FramesUntil(() => rows()[1].m_BuyOver.gameObject.activeSelf));
		Assert.False(rows()[0].m_BuyOver.gameObject.activeSelf);

		Assert.True(EngineHost.Click(Offers + "m_BtnBuy"));
		Assert.Equal(104403, server.Receive().code);
		server.Send(-104403, 1);
		// The buy reply hides the buy button and shows the bought mark on the same row.
		Assert.True(FramesUntil(() => !Shown(Offers + "m_BtnBuy")));
		Assert.True(Shown(Offers + "m_BuyOver"));
	}

	[Fact]
	public void ALimitedOfferBeyondTheDiamondsBringsTheRechargePromptWhoseOkOpensRecharge()
	{
		// No diamonds are set here, so the offer costs more than the hero has.
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.XianshitehuiWindow);
		Assert.Equal(104402, server.Receive().code);
		Assert.True(EngineHost.Click(Offers + "m_BtnBuy"));
		Assert.True(Shown("UIRoot/CommonUI/HKRechargeConfirmUI"));
		Assert.False(server.HasRequest);
		EngineHost.Frame();

		Assert.True(EngineHost.Click("UIRoot/CommonUI/HKRechargeConfirmUI/okBtn"));
		// The prompt's own request, then DiamondMissingCallBack's.
		Assert.Equal(103201, server.Receive().code);
		Assert.Equal(103201, server.Receive().code);
		// Opening the recharge menu closes the limited offers window.
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.XianshitehuiWindow));
	}

	[Fact]
	public void TheActivityWindowListsItsTabsAndTakesAReward()
	{
		server.Send(-103301, (short)2, (byte)2, 5, "Level Rush", 1, "", true, (byte)2, 6, "Daily Login", 1, "", false);
		Assert.True(FramesUntil(() => HKActivityDataManager.GetInstance().getActivityListByType(2).Count == 2));
		// winStyle is static and is read when the window opens, so it is set before OpenWindow.
		HKActivityWindow.winStyle = 2;
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.ActivityWindow);
		var (code, fields) = server.Receive();
		Assert.Equal(103303, code);
		// The request is the int 5, the same value that follows the first entry's type byte in the
		// list reply.
		Assert.Equal(new byte[] { 0, 0, 0, 5 }, fields);

		server.Send(-103303, (short)1, 501, 5, 2, 1, "Reach level 5", "Level up", "This month", "", 5, 5, false, 0, 0,
			(short)1, -1, (short)1, 4001, 2, 0, 0L);
		Assert.True(FramesUntil(() => Label(Activity + "item_grid/itemPrefab(Clone)/nameLabel") == "[c7e8ef]Reach level 5"));
		Assert.True(EngineHost.Click(Activity + "item_grid/itemPrefab(Clone)/getBtn"));
		(code, fields) = server.Receive();
		Assert.Equal(103302, code);
		// 1×256+245 = 501, the first int of the detail reply.
		Assert.Equal(new byte[] { 0, 0, 1, 245 }, fields);

		server.Send(-103302, 501);
		// The reward reply with 501 turns that row to Completed.
		Assert.True(FramesUntil(() => Label(Activity + "item_grid/itemPrefab(Clone)/stateLabel") == "Completed"));
	}

	[Fact]
	public void AnActivityWithATimeLimitShowsItsCountdownAtOnce()
	{
		server.Send(-103301, (short)1, (byte)2, 5, "Level Rush", 1, "", true);
		Assert.True(FramesUntil(() => HKActivityDataManager.GetInstance().getActivityListByType(2).Count == 1));
		HKActivityWindow.winStyle = 2;
		HKActivityWindow win = HKUIManager.GetInstance().OpenWindow<HKActivityWindow>(HKUIDefine.WindowType.ActivityWindow);
		Assert.Equal(103303, server.Receive().code);

		server.Send(-103303, (short)1, 501, 5, 2, 2, "Reach level 5", "Level up", "This month", "", 5, 5, false, 0, 0,
			(short)1, -1, (short)1, 4001, 2, 0, 7200L);
		Assert.True(FramesUntil(() => win.cacheItemList.Count == 1));
		Assert.Equal("2Hour", win.timeLabel.text);
		Assert.True(win.timeLabel.gameObject.activeSelf);
	}

	[Fact]
	public void ACountdownTimesOutOnceWhenItPassesZeroAndStops()
	{
		// The timer is built on a bare GameObject outside any window, so only its own code runs.
		GameObject go = new GameObject("timeLabel");
		HKSimpleTimer timer = go.AddComponent<HKSimpleTimer>();
		timer.label = go.AddComponent<UILabel>();
		int timeOuts = 0;
		timer.onTimeOut = _ => timeOuts++;
		timer.Begin(1.0, true, 0d);
		EngineHost.Frames(90);
		// The callback fires exactly once in ninety frames, and the timer then disables itself.
		Assert.Equal(1, timeOuts);
		Assert.False(timer.enabled);
	}

	[Fact]
	public void TheCarnivalWindowTakesTodaysDoneTaskButRefusesALaterDays()
	{
		const string Carnival = "UIRoot/CommonUI/HKCarnivalWindow/";
		server.Send(-103304, 1);
		server.Send(-100822, 3101, 1, false);   // day 1: done, reward not taken
		server.Send(-100822, 3201, 1, false);   // day 2
		Assert.True(FramesUntil(() => HKTaskDailyDataManager.GetInstance().m_taskDailys.Count == 2));
		// The carnival is opened by the module-open event rather than through a window type.
		HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, HKModuleDefine.moduleType.Carnival);
		Assert.Equal("[c7e8ef]Log in on day 1", Label(Carnival + "itemGrid/item0/nameLabel"));

		Assert.True(EngineHost.Click(Carnival + "itemGrid/item0/getBtn"));
		var (code, fields) = server.Receive();
		Assert.Equal(103302, code);
		Assert.Equal(new byte[] { 0, 0, 12, 29 }, fields);   // 3101
		server.Send(-103302, 3101);
		Assert.True(FramesUntil(() => Shown(Carnival + "itemGrid/item0/yetGO")));

		Assert.True(EngineHost.Click(Carnival + "tabs1"));
		Assert.True(EngineHost.Click(Carnival + "itemGrid/item0/getBtn"));
		// The day-2 reward is refused with a tip, and no request is sent.
		Assert.Equal("Log in on day2 to claim", Label("UIRoot/CommonUI/MsgTips"));
		Assert.False(server.HasRequest);
	}

	[Fact]
	public void ACarnivalRewardOfTenThousandOrMoreShowsItsWholeCount()
	{
		server.Send(-103304, 1);
		server.Send(-100822, 3101, 1, false);
		Assert.True(FramesUntil(() => HKTaskDailyDataManager.GetInstance().m_taskDailys.Count == 1));
		// The model is the table row itself, so the change is undone in finally even when the
		// assertion fails.
		Table_TaskDailyModel model = HKTaskDailyDataManager.GetInstance().m_taskDailys[3101].model;
		string items = model.add_items;
		model.add_items = "4001|20000";
		try
		{
			HKEventSystem.getInstance().broadcastEvent(HKRoleEvent.OPEN_MODUGLE, HKModuleDefine.moduleType.Carnival);
			// The item id 4001 also names the grid child, and the count is shown in full as 20000.
			Assert.Equal("20000", Label("UIRoot/CommonUI/HKCarnivalWindow/itemGrid/item0/grid/4001/numLabel"));
		}
		finally
		{
			model.add_items = items;
		}
	}

	[Fact]
	public void TodaysSignInCellSignsAndOnlyToday()
	{
		server.Send(-102401, 12, 3, 30, (short)2, 1, 2, (short)0);
		Assert.True(FramesUntil(() => HKSignInDataManager.GetInstance().day == 3));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.SignInWindow);

		// Cell 4 is not today, so clicking it sends nothing.
		Assert.True(EngineHost.Click("UIRoot/CommonUI/HKSignInWindow/item_grid/4"));
		Assert.False(server.HasRequest);
		Assert.True(EngineHost.Click("UIRoot/CommonUI/HKSignInWindow/item_grid/3"));
		var (code, fields) = server.Receive();
		Assert.Equal(102402, code);
		// The two bytes form a big-endian short: 4×256+179 = 1203, the value the reply then sends
		// back.
		Assert.Equal(new byte[] { 4, 179 }, fields);

		server.Send(-102402, 1203);
		Assert.True(FramesUntil(() => HKSignInDataManager.GetInstance().GetCurrDayState()));
		Assert.True(Shown("UIRoot/CommonUI/HKSignInWindow/item_grid/3/signedSp"));
	}

	[Fact]
	public void ALoginGiftIsTakenAndShowsAsCollected()
	{
		server.Send(-102502, (short)2, 1, (short)1, 4001, 10, 0, 2, (short)1, 3001, 1, 2);
		Assert.True(FramesUntil(() => HKGiftDataManager.GetInstance().giftDataList.Count == 2));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GiftWindow);
		const string Day1 = "UIRoot/CommonUI/HKGiftWindow/giftItem_grid/giftItemPrefab(Clone)/";
		Assert.Equal("Day1", Label(Day1 + "titleLabel"));
		Assert.Equal("collect", Label(Day1 + "stateLabel"));
		EngineHost.Frame();

		Assert.True(EngineHost.Click(Day1 + "stateBtn"));
		var (code, fields) = server.Receive();
		Assert.Equal(102501, code);
		// The request is a single byte, 1.
		Assert.Equal(new byte[] { 1 }, fields);

		server.Send(-102501, 1, 1);
		// The reply 1, 1 turns the row's state label from collect to collected.
		Assert.True(FramesUntil(() => Label(Day1 + "stateLabel") == "collected"));
	}
}
