/*
 * Drives the start of the game through its UI: the login window fed from a server list, the role
 * choice and joining, and the entry into the main city. A fake web server serves the list, and a
 * fake game server on a local port takes the connection. The constructor points serverListUrl at
 * that list and initialises the reply table and the event system before any reply arrives. Tests
 * click and type by scene path through EngineHost, push framed replies with server.Send and read
 * the client's requests back in the order they were sent. Dispose restores the list URL and closes
 * the client before disposing both servers.
 */
using System;
using System.Text;
using UnityEngine;
using Xunit;

/// <summary>Login and server choice, the role list, joining the game and entering the main city.</summary>
public class StartTests : EngineTest
{
	const string Login = "UIRoot/CommonUI/HKUILoginWindow/";
	readonly FakeWebServer web = new FakeWebServer();
	readonly FakeGameServer server = new FakeGameServer();
	readonly string serverListUrl = GamePaths.serverListUrl;

	public StartTests()
	{
		// The list has one entry, named "Test", pointing at the fake game server's port. OpenLogin
		// waits until that name is shown as the last chosen server.
		web.Files["ServerList.json"] = Encoding.UTF8.GetBytes("[{\"id\":3,\"name\":\"Test\",\"ip\":\"127.0.0.1\",\"port\":" + server.Port + ",\"state\":103}]");
		GamePaths.serverListUrl = web.Root + "ServerList.json";
		HKMsgPressDefine.getInstance().init();
		HKEventSystem.getInstance().init();
	}

	public override void Dispose()
	{
		GamePaths.serverListUrl = serverListUrl;
		HKNetManager.GetInstance().Close();
		server.Dispose();
		web.Dispose();
		base.Dispose();
	}

	void OpenLogin()
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.Login);
		// The label fills only after the list is fetched, so waiting on it keeps tests from typing
		// before the window is ready.
		Assert.True(FramesUntil(() => EngineHost.FindByPath(Login + "LastSelectServerName")?.GetComponent<UILabel>().text == "Test"));
	}

	[Fact]
	public void TheTypedAccountLogsInToTheChosenServerAndIsThereOnTheNextStart()
	{
		OpenLogin();
		EngineHost.Type(Login + "loginServerWindow/Account", "ann");
		EngineHost.Type(Login + "loginServerWindow/Password", "pw");
		EngineHost.Click(Login + "loginServerWindow/LoginBtn");
		// The login click makes the connection, so the server must accept it before the request
		// can be read.
		server.Accept();
		EngineHost.Frame();

		var (code, fields) = server.Receive();
		Assert.Equal(100001, code);
		// Each string goes as a two-byte length, high byte first, and then its bytes: 0,3,"ann"
		// and then 0,2,"pw".
		Assert.Equal(Encoding.UTF8.GetBytes("\0\u0003ann\0\u0002pw"), fields);

		// The next start (same settings folder) finds the account and the server, but not the password.
		EngineHost.Reset();
		OpenLogin();
		Assert.Equal("ann", EngineHost.FindByPath(Login + "loginServerWindow/Account").GetComponent<UIInput>().value);
		Assert.Equal("", EngineHost.FindByPath(Login + "loginServerWindow/Password").GetComponent<UIInput>().value);
	}

	[Fact]
	public void AnEmptyServerListClosesTheWaitingWindowOfTheServerChoice()
	{
		web.Files["ServerList.json"] = Encoding.UTF8.GetBytes("[]");
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.Login);
		// A few frames let the window come up before the button is clicked.
		EngineHost.Frames(5);
		Assert.True(EngineHost.Click(Login + "loginServerWindow/SelectServerBtn"));
		GameObject waiting = EngineHost.FindByPath("UIRoot/CommonUI/WaittingWindow");
		// The waiting window shows at once on the click and must hide again once the empty list
		// comes back.
		Assert.True(waiting.activeSelf);
		Assert.True(FramesUntil(() => !waiting.activeSelf));
	}

	[Fact]
	public void AnEmptyAccountIsTurnedAwayWithTheCodesMessage()
	{
		OpenLogin();
		EngineHost.Click(Login + "loginServerWindow/LoginBtn");
		EngineHost.Frame();

		Assert.Contains("Please fill in ID", EngineHost.Show());
		// An empty account opens no connection.
		Assert.False(HKNetManager.GetInstance().getConnectState());
	}

	[Fact]
	public void AReturningPlayerChoosesARoleAndJoinsWithItsId()
	{
		// ConnectServer returns 0 for the connection made here, which the fake server then
		// accepts.
		Assert.Equal(0, HKNetManager.GetInstance().ConnectServer("127.0.0.1", server.Port));
		server.Accept();
		// The reply is a count of 2 and then seven fields per role. Ann has id 7 and Bob has id 8,
		// so Bob lands in slot Role1.
		server.Send(-100003, (short)2, 7, "Ann", (byte)1, (short)12, 900, 50L, 100L, 8, "Bob", (byte)2, (short)3, 100, 0L, 100L);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.SelectRole)));
		Assert.Equal("Bob", Label("UIRoot/CommonUI/HKUISelectRoleWindow/Roles/Role1/showHeroObj/labelName"));
		// Ann's 50 of 100 experience fills the bar from 0.34 halfway to 0.9.
		Assert.Equal(0.62f, EngineHost.FindByPath("UIRoot/CommonUI/HKUISelectRoleWindow/Roles/Role0").GetComponent<HKUISelectRoleItem>().spriteExp.fillAmount, 3);
		EngineHost.Frame();

		EngineHost.Click("UIRoot/CommonUI/HKUISelectRoleWindow/Roles/Role1/showHeroObj/spriteHero");
		EngineHost.Click("UIRoot/CommonUI/HKUISelectRoleWindow/enterBtn");

		var (code, fields) = server.Receive();
		Assert.Equal(100004, code);
		// The join request holds the chosen role's id, 8, as four bytes, high byte first.
		Assert.Equal(new byte[] { 0, 0, 0, 8 }, fields);
	}

	[Fact]
	public void ASlotEmptiedByADeletionShowsOnlyItsAddButtonWhichOpensRoleCreation()
	{
		Assert.Equal(0, HKNetManager.GetInstance().ConnectServer("127.0.0.1", server.Port));
		server.Accept();
		server.Send(-100003, (short)3, 7, "Ann", (byte)1, (short)12, 900, 50L, 100L, 8, "Bob", (byte)2, (short)3, 100, 0L, 100L, 9, "Cy", (byte)3, (short)5, 300, 0L, 100L);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.SelectRole)));
		// Deleting id 8 drops Bob. The two roles left fill Role0 and Role1, so Role2 is the slot
		// that empties.
		server.Send(-100009, 8);
		Assert.True(FramesUntil(() => HKUIManager.GetInstance().GetWindow<HKUISelectRoleWindow>(HKUIDefine.WindowType.SelectRole).roles.Count == 2));
		const string slot = "UIRoot/CommonUI/HKUISelectRoleWindow/Roles/Role2/";
		Assert.DoesNotContain(slot, EngineHost.Show());
		Assert.True(EngineHost.FindByPath(slot + "btnAddRole").activeInHierarchy);

		EngineHost.Frame();
		Click(slot + "btnAddRole");
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.CreateHeroWindow));
	}

	[Fact]
	public void JoiningEntersTheMainCityWithItsWindowsAndNpcs()
	{
		Assert.Equal(0, HKNetManager.GetInstance().ConnectServer("127.0.0.1", server.Port));
		server.Accept();
		server.Send(-100008, 7, "Ann", (byte)1, (short)1, 120, 0L, 100L);
		// With a single role the client sends the join request itself, and no choice window is
		// shown.
		Assert.True(FramesUntil(() => server.HasRequest));
		Assert.Equal(100004, server.Receive().code);
		server.Send(-100004, (short)0);
		// These two replies complete the join and lead into loading the main city.
		server.Send(-100006);

		Assert.True(FramesUntil(() => HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.MenuWindow)));
		Assert.Equal("HKScene_MainCity", HKLoadSceneManager.GetInstance().currSceneName);
		Assert.Equal(7, HKSpriteManager.heroId);
		Assert.NotNull(EngineHost.FindByPath("NPC_Blacksmith(Clone)"));
		// Entering the city opens the view around the hero and asks for the shop list.
		EngineHost.Frames(30);
		// Requests come back in the order they were sent, so the view request must come before the
		// shop list.
		Assert.Equal(100101, server.Receive().code);
		Assert.Equal(101801, server.Receive().code);
	}
}
