/*
 * Checks three things after a join reply (-100004) starts the heartbeat and the ping. First, the
 * heartbeat request 102000 goes out between frame 100 and frame 160. Second, its -102000 reply
 * clears the unanswered count. Third, a closed server raises the re-login dialog, goes back to the
 * login window and stops the ping.
 */
using UnityEngine;
using Xunit;

/// <summary>The heartbeat, the ping it measures and what a lost connection does.</summary>
public class HeartbeatTests : ConnectedTest
{
	public HeartbeatTests()
	{
		// Joining the game starts the heartbeat and the ping.
		server.Send(-100004, (short)0);
		Assert.True(FramesUntil(() => PingValueUtil.Instance.isStart()));
	}

	public override void Dispose()
	{
		// Both senders are singletons that outlive the test, so they are stopped here before
		// base.Dispose closes the connection and resets the scene.
		HKSampleHeartSendManager.GetInstance().StopSendHeart();
		HKHeartPackageSendToServer.GetInstance().stop();
		base.Dispose();
	}

	[Fact]
	public void AHeartbeatGoesOutEveryFiveSecondsAndItsReplyEndsThePing()
	{
		EngineHost.Frames(100);
		Assert.False(server.HasRequest);
		EngineHost.Frames(60);
		Assert.Equal(102000, server.Receive().code);
		// One heartbeat has gone out with no reply yet, so the difference counter stands at 1.
		Assert.Equal(1, PingValueUtil.Instance.getDifferenceValue());

		server.Send(-102000);
		Assert.True(FramesUntil(() => PingValueUtil.Instance.getDifferenceValue() == 0));
		Assert.InRange(PingValueUtil.Instance.getPingValue(), 0, 5000);
	}

	[Fact]
	public void ALostConnectionAsksToLogInAgainAndGoesBackToTheLoginWindow()
	{
		server.Dispose();
		Assert.True(FramesUntil(() => EngineHost.Show().Contains("Network disconnected, please log in again.")));

		EngineHost.Click("DialogWindow/OkBtn");
		EngineHost.Frame();
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.Login));
		Assert.False(PingValueUtil.Instance.isStart());
	}
}
