/*
 * Drives the friends list, city chat tips, guild and team list windows against a scripted server.
 * Helpers build replies in the field order their handlers read: Friend and SendFriends for
 * -103711, SendGuild for -102201 and the bob record for the team replies. Several tests first
 * assert the request a window sends on opening (102209, 102210, 102801), because a reply is only
 * meaningful after it. Refusals are checked by calling TaskTargetGetReward afterwards and
 * expecting its 100852 to be the next request received, which shows that the refused click sent
 * nothing.
 */
using System.Collections.Generic;
using UnityEngine;
using Xunit;

/// <summary>The friends list, chat tips, the guild and the team list.</summary>
public class SocialTests : ConnectedTest
{
	const string Friends = "UIRoot/CommonUI/HKFriendsListWindow/";
	const string Details = "UIRoot/CommonUI/HKGuildManageWindow/m_GuildDetailsWin/";
	const string Teams = "UIRoot/CommonUI/HKTeamListWindow/";

	public SocialTests()
	{
		HKSpriteManager.heroId = 1001;
		HKSpriteManager.GetInstance().Hero.Data.id = 1001;
	}

	// One friend record as HKFriendInfoCommand reads it.
	static object[] Friend(int id, string name, bool online, byte giftsLeft) =>
		new object[] { id, name, (byte)1, (short)10, (byte)0, 500, "", "", online, 0L, giftsLeft, (byte)0 };

	void SendFriends(params object[][] friends)
	{
		var fields = new List<object> { (short)friends.Length };
		foreach (object[] f in friends) fields.AddRange(f);
		fields.AddRange(new object[] { (short)0, (short)0 });
		server.Send(-103711, fields.ToArray());
		// The wait ends when the dictionary holds exactly as many friends as were sent.
		Assert.True(FramesUntil(() => HKFriendsListDataManager.GetInstance().friendsDict.Count == friends.Length));
	}

	[Fact]
	public void FriendsListsAndAnOnlineChangeShowInTheFriendsWindow()
	{
		SendFriends(Friend(2001, "Bob", true, 0), Friend(2002, "Cat", false, 1));
		// -103712 marks Cat (2002) online, and her row then shows Online instead of a last-seen
		// time.
		server.Send(-103712, 2002, (byte)1);
		Assert.True(FramesUntil(() => HKFriendsListDataManager.GetInstance().friendsDict[2002].onLine));

		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.FriendsListsWindow);
		Assert.Equal("Bob", Label(Friends + "items0/nameLabel"));
		Assert.Equal("Cat", Label(Friends + "items1/nameLabel"));
		Assert.Equal("[7eadb8]Online[-]", Label(Friends + "items1/lastTimeLabel"));
	}

	[Fact]
	public void GivingEnergySendsTheFriendsIdAndMarksTheRowSent()
	{
		SendFriends(Friend(2002, "Cat", true, 1));
		// The -103707 reply sets the energy gifts left to 3, which the give button needs.
		server.Send(-103707, (short)3, (short)0);
		Assert.True(FramesUntil(() => HKFriendsListDataManager.GetInstance().give_sp_count == 3));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.FriendsListsWindow);

		Assert.True(EngineHost.Click(Friends + "items0/giveSpBtn"));
		var (code, fields) = server.Receive();
		Assert.Equal(103707, code);
		// The request body is Cat's id 2002 (0x07D2) as a big-endian int.
		Assert.Equal(new byte[] { 0, 0, 0x07, 0xD2 }, fields);
		// After sending, the row hides its button and shows the sent label instead.
		Assert.False(EngineHost.FindByPath(Friends + "items0/giveSpBtn").activeInHierarchy);
		Assert.True(EngineHost.FindByPath(Friends + "items0/giveSpLabel").GetComponent<UILabel>().enabled);
	}

	[Fact]
	public void GivingEnergyTwiceToOneFriendIsRefusedWithItsMessage()
	{
		SendFriends(Friend(2002, "Cat", true, 1));
		server.Send(-103707, (short)3, (short)0);
		Assert.True(FramesUntil(() => HKFriendsListDataManager.GetInstance().give_sp_count == 3));
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.FriendsListsWindow);
		// The gift to Cat was already used up (e.g. from another device) while her row still offers it.
		HKFriendsListDataManager.GetInstance().friendsDict[2002].give_him_sp_limit = 0;

		Assert.True(EngineHost.Click(Friends + "items0/giveSpBtn"));
		EngineHost.Frame();
		// The refusal shows up as a message, and the request below proves no 103707 was queued
		// ahead of it.
		Assert.Contains("You have sent energy to that friend.", EngineHost.Show());
		HKRequestManager.getInstance().TaskTargetGetReward();
		Assert.Equal(100852, server.Receive().code);
	}

	[Fact]
	public void AnUnseenFriendRequestLightsTheCityTipUntilItIsGone()
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.MainCity);
		server.Send(-103711, (short)0, (short)0, (short)1, 2003, "Dan", (byte)1, (short)5, (byte)0, 300, "", "", true, 0L, (byte)1, (byte)0);
		// Empty friend and second lists with one request from Dan (2003) light the friends tip on
		// the city window.
		Assert.True(FramesUntil(() => HKCityMainManager.GetInstance().showTipModules.Contains(HKModuleDefine.moduleType.FriendsLists)));

		// The request is withdrawn: tab 2 (requests), change 0 (remove), one id.
		server.Send(-103708, (byte)2, (byte)0, (short)1, 2003);
		Assert.True(FramesUntil(() => !HKCityMainManager.GetInstance().showTipModules.Contains(HKModuleDefine.moduleType.FriendsLists)));
	}

	[Fact]
	public void AChatLineShowsOnTheCityTipAndItsTouchOpensTheChat()
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.MainCity);
		// Channel 3 is shown as World, and the tip label colours the channel, the sender and the
		// text separately.
		server.Send(-101011, (byte)3, 2001, "Bob", (byte)0, "Anyone for the boss?");
		Assert.True(FramesUntil(() => Label("UIRoot/CityUI/HKCityMainWindowLayer/tipManager/msgLabelList0") == "[2fdcd6]【World】[-][c7e8ef]Bob:[-][7eadb8]Anyone for the boss?[-]"));

		Assert.True(EngineHost.Click("UIRoot/CityUI/HKCityMainWindowLayer/tipManager/backgroundSp"));
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.ChatWindow));
		// Touching the tip background opens the chat window on the same line.
		Assert.Contains("Anyone for the boss?", Label("UIRoot/CommonUI/HKChatWindow/contactsUI/msgLabel"));
	}

	// The guild reply as C_102201 reads it; the read order lands in HKGuildNetData as SetDataForCreate takes it.
	void SendGuild(int id, string name, byte place) =>
		server.Send(-102201, id, (byte)1, (byte)0, (byte)2, name, "Welcome", 120, 0, (byte)1, (byte)0, place, (byte)5, (byte)5, (byte)5, (byte)5, "");

	/// <summary>
	/// Opening the guild window sends 102209. The guild reply then switches to the manage window,
	/// which asks for members with 102210. The member reply puts Ann (1001, the own player) at
	/// ownPlace and Bob at place 5, shown as Member.
	/// </summary>
	void OpenGuildWithMembers(byte ownPlace)
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildGetWindow);
		Assert.Equal(102209, server.Receive().code);
		SendGuild(501, "Dragons", ownPlace);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildManageWindow)));
		Assert.Equal(102210, server.Receive().code);
		server.Send(-102210, (short)2, 1001, "Ann", ownPlace, 2001, "Bob", (byte)5);
		Assert.True(FramesUntil(() => Label(Details + "Members/member1") == "Bob  Member"));
	}

	[Fact]
	public void CreatingAGuildSendsItsNameAndTheReplyMovesToTheGuildHall()
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildGetWindow);
		Assert.Equal(102209, server.Receive().code);
		EngineHost.Type("UIRoot/CommonUI/HKGuildGetWindow/Pages/GuildList/nameInput", "Dragons");
		EngineHost.Click("UIRoot/CommonUI/HKGuildGetWindow/Pages/GuildList/btnCreate");
		var (code, fields) = server.Receive();
		Assert.Equal(102201, code);
		// The name is sent length-prefixed: a big-endian 2-byte length 7, then the seven ASCII
		// bytes.
		Assert.Equal(new byte[] { 0, 7, (byte)'D', (byte)'r', (byte)'a', (byte)'g', (byte)'o', (byte)'n', (byte)'s' }, fields);

		SendGuild(501, "Dragons", 0);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildManageWindow)));
		// The create reply replaces the guild list window with the manage window and stores place
		// 0 for the player.
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildGetWindow));
		Assert.Equal("Dragons", Label("UIRoot/CommonUI/HKGuildManageWindow/guildNameLabel"));
		Assert.Equal(0, HKGuildNetData.GetInstance().place);
	}

	[Fact]
	public void AFourthGuildAndMemberGetRowsAndTheGuildCanBeAppliedTo()
	{
		const string list = "UIRoot/CommonUI/HKGuildGetWindow/Pages/GuildList/m_GuildApplicationWin/";
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GuildGetWindow);
		Assert.Equal(102209, server.Receive().code);
		// Four guilds with id, name and level; the fourth row reads "Moles  Lv.1", so a fourth
		// entry gets its own row too.
		server.Send(-102209, (short)4, 930, "Hawks", (byte)5, 931, "Pines", (byte)2, 932, "Otters", (byte)7, 933, "Moles", (byte)1);
		Assert.True(FramesUntil(() => Label(list + "guild3") == "Moles  Lv.1"));
		Assert.True(EngineHost.Click(list + "guild3"));
		var (code, fields) = server.Receive();
		Assert.Equal(102202, code);
		// Applying sends Moles' id 933 (0x03A5).
		Assert.Equal(new byte[] { 0, 0, 0x03, 0xA5 }, fields);

		SendGuild(501, "Dragons", 0);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GuildManageWindow)));
		Assert.Equal(102210, server.Receive().code);
		server.Send(-102210, (short)4, 1001, "Ann", (byte)0, 2001, "Bob", (byte)5, 2002, "Cat", (byte)5, 2003, "Dan", (byte)3);
		// Dan's place 3 is shown as Interior Minister.
		Assert.True(FramesUntil(() => Label(Details + "Members/member3") == "Dan  Interior Minister"));
	}

	[Fact]
	public void TheLeaderChangesAMembersPlaceAndTheReplyRedrawsTheList()
	{
		OpenGuildWithMembers(0);
		EngineHost.Click(Details + "Members/member1");
		EngineHost.Click(Details + "guildChangeTipsObj/Elder");
		var (code, fields) = server.Receive();
		Assert.Equal(102207, code);
		// The body is Bob's id 2001 (0x07D1), then place 2, Elder.
		Assert.Equal(new byte[] { 0, 0, 0x07, 0xD1, 2 }, fields);

		server.Send(-102207, 2001, (byte)2);
		Assert.True(FramesUntil(() => Label(Details + "Members/member1") == "Bob  Elder"));
		// The reply redraws Bob as Elder and hides the place-change panel.
		Assert.False(EngineHost.FindByPath(Details + "guildChangeTipsObj").activeSelf);
	}

	[Fact]
	public void ChangingOnesOwnPlaceIsRefusedAndNothingIsSent()
	{
		OpenGuildWithMembers(0);
		// Row member0 is Ann, the player herself, so changing it is refused.
		EngineHost.Click(Details + "Members/member0");
		EngineHost.Click(Details + "guildChangeTipsObj/Elder");
		EngineHost.Frame();

		Assert.Contains("Unable to operate to yourself", EngineHost.Show());
		HKRequestManager.getInstance().TaskTargetGetReward();
		Assert.Equal(100852, server.Receive().code);
	}

	[Fact]
	public void AnOrdinaryMemberMayNotChangePlaces()
	{
		// Place 5 is an ordinary member; the refusal names Interior Minister as the lowest place
		// allowed.
		OpenGuildWithMembers(5);
		EngineHost.Click(Details + "Members/member1");
		EngineHost.Click(Details + "guildChangeTipsObj/Elder");
		EngineHost.Frame();

		Assert.Contains("Only player with jobInterior Ministerand above can operate this", EngineHost.Show());
	}

	[Fact]
	public void AGuildIdOfZeroLeavesTheGuild()
	{
		SendGuild(501, "Dragons", 0);
		Assert.True(FramesUntil(() => HKGuildNetData.GetInstance().IsHaveGuild()));

		// A guild reply made of just the id 0 clears the guild, and the guild name becomes empty.
		server.Send(-102201, 0);
		Assert.True(FramesUntil(() => !HKGuildNetData.GetInstance().IsHaveGuild()));
		Assert.Equal(string.Empty, HKGuildNetData.GetInstance().GetGuildName());
	}

	/// <summary>
	/// Bob's member record, reused as the leader of team T1 in every team reply below.
	/// </summary>
	static readonly object[] bob = { 2001, true, "Bob", 800, 12, 2, "Fire", true, 1f, false };

	// The guild team list asks for its type (2) and lists Bob's team T1 (order 1).
	void OpenTeamListWithBobsTeam()
	{
		HKTeamListNetData.GetInstance().teamType = (int)HKSocialDefine.TeamType.EsTeamType_GuildMonster;
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.TeamListWindow);
		var (code, fields) = server.Receive();
		Assert.Equal(102801, code);
		// The request carries the team type 2, then 1.
		Assert.Equal(new byte[] { 0, 0, 0, 2, 0, 0, 0, 1 }, fields);
		// The reply is the team header (one team T1 with order 1) followed by Bob's record; its
		// row is found as table/1.
		server.Send(-102801, Flatten(new[] { new object[] { (short)1, 1, "T1", 1, 1, (short)1 }, bob }));
		Assert.True(FramesUntil(() => EngineHost.FindByPath(Teams + "table/1/btnJoin")?.activeInHierarchy == true));
	}

	[Fact]
	public void TheTeamListAsksForItsTypeAndJoiningMakesTheTeamOurs()
	{
		OpenTeamListWithBobsTeam();

		EngineHost.Click(Teams + "table/1/btnJoin");
		Assert.Equal(102809, server.Receive().code);
		object[] ann = { 1001, false, "Ann", 120, 1, 1, "Human", true, 1f, false };
		// The join reply lists T1 with two members, Bob and Ann; the own team then shows an exit
		// button and hides create.
		server.Send(-102809, Flatten(new[] { new object[] { 2, "T1", 1, 1, (short)2 }, bob, ann }));
		Assert.True(FramesUntil(() => EngineHost.FindByPath(Teams + "table/-1/btnExit")?.activeInHierarchy == true));
		Assert.Equal("T1", HKTeamListNetData.GetInstance().myTeamID);
		Assert.False(EngineHost.FindByPath(Teams + "btnCreate").activeInHierarchy);
	}

	[Fact]
	public void CreatingAndLeavingATeamChangeTheListsButtons()
	{
		OpenTeamListWithBobsTeam();

		EngineHost.Click(Teams + "btnCreate");
		Assert.Equal(102802, server.Receive().code);
		object[] ann = { 1001, true, "Ann", 120, 1, 1, "Human", true, 1f, false };
		// Creating team T2 with order 2 moves its exit button to row table/2 and hides every
		// create and join button.
		server.Send(-102802, Flatten(new[] { new object[] { 1, "T2", 1, 2, (short)1 }, ann }));
		Assert.True(FramesUntil(() => EngineHost.FindByPath(Teams + "table/2/btnExit")?.activeInHierarchy == true));
		Assert.False(EngineHost.FindByPath(Teams + "btnCreate").activeInHierarchy);
		Assert.False(EngineHost.FindByPath(Teams + "btnJoin").activeInHierarchy);
		Assert.False(EngineHost.FindByPath(Teams + "table/1/btnJoin").activeInHierarchy);

		// Leaving with an empty team id brings the create and join buttons back.
		server.Send(-102804, "");
		Assert.True(FramesUntil(() => EngineHost.FindByPath(Teams + "btnCreate").activeInHierarchy));
		Assert.True(EngineHost.FindByPath(Teams + "table/1/btnJoin").activeInHierarchy);
	}
}
