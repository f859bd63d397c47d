/*
 * Opens the settings window through event 1097 with the Setting treasure type and checks that its
 * three buttons reselect the role (request 100003), drop the connection for a new login, or ask
 * the engine to quit. It then checks the rating activity in HKSDKUtils: a PlayerPrefs timestamp
 * keyed by the hero's LocalId decides whether returning to the foreground sends 103303.
 */
using System;
using UnityEngine;
using Xunit;

/// <summary>The account settings window and the platform SDK bridge.</summary>
public class SettingsAndSdkTests : ConnectedTest
{
	const string Settings = "UIRoot/CommonUI/HKUIGameSetting_UsernameSetting/";


	void OpenSettingsFromTheCurrencyBar()
	{
		HKEventSystem.getInstance().broadcastEvent(1097, (int)HKTreaSureDefine.TreaSureType.Setting);
		EngineHost.Frame();
		// Each button test reopens the window this way, since every click closes it.
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GameSettingWindow));
	}

	[Fact]
	public void TheSettingsButtonsReselectTheRoleChangeTheAccountOrQuit()
	{
		OpenSettingsFromTheCurrencyBar();
		EngineHost.Click(Settings + "ReturnSelectBtn");
		Assert.Equal(100003, server.Receive().code);
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GameSettingWindow));

		OpenSettingsFromTheCurrencyBar();
		EngineHost.Click(Settings + "ChangeAccountBtn");
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login));
		// Changing the account both opens Login and disconnects from the server.
		Assert.False(HKNetManager.GetInstance().getConnectState());

		OpenSettingsFromTheCurrencyBar();
		EngineHost.Click(Settings + "QuitGameBtn");
		Assert.True(EngineHost.QuitRequested);
	}

	[Fact]
	public void TheRatingActivityCountsOnlyAfterFifteenSecondsAway()
	{
		HKSpriteManager.GetInstance().Hero.LocalId = "7";
		HKSDKUtils.GetInstance().FiveStartsActivity(42);
		HKSDKUtils.GetInstance().appWillEnterForeground();
		// Returning at once leaves no FiveStartsActivity7 key and sends nothing.
		Assert.False(PlayerPrefs.HasKey("FiveStartsActivity7"));

		HKSDKUtils.GetInstance().FiveStartsActivity(42);
		// Backdating the stored time by 20 s puts it past the 15 s bound.
		PlayerPrefs.SetString("FiveStartsActivity7", DateTime.Now.AddSeconds(-20).ToString("yyyy-MM-dd HH:mm:ss"));
		HKSDKUtils.GetInstance().appWillEnterForeground();
		var (code, fields) = server.Receive();
		Assert.Equal(103303, code);
		// The body is activity 42, then 1.
		Assert.Equal(new byte[] { 0, 0, 0, 42, 0, 0, 0, 1 }, fields);
	}
}
