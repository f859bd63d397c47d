using System;
using System.IO;
using HKNetCore;
using Xunit;

/// <summary>Replies from the game server reach their handlers through HKMsgPressDefine's table.</summary>
public class ReplyDispatchTests : ConnectedTest
{
	[Fact]
	public void AMountReplyLandsInTheMountData()
	{
		// -104502: level, exp, shown mount (none), then the owned mounts: one of id 3 at stage 2.
		server.Send(-104502, 12, 340, (byte)0, (byte)1, (byte)3, (byte)2);

		Assert.True(FramesUntil(() => HKMountDataManager.GetInstance().currLevel != null));
		Assert.Equal(12, HKMountDataManager.GetInstance().currLevel.Level);
		Assert.Equal(340, HKMountDataManager.GetInstance().currLevel.currExp);
	}

	[Fact]
	public void AnUnknownCodeIsLoggedAndSkippedAndTheNextReplyStillArrives()
	{
		var log = new StringWriter();
		TextWriter stderr = Console.Error;
		Console.SetError(log);
		try
		{
			server.Send(-777777, 1, 2, 3);
			server.Send(-104502, 5, 0, (byte)0, (byte)0);
			Assert.True(FramesUntil(() => HKMountDataManager.GetInstance().currLevel != null));
		}
		finally
		{
			Console.SetError(stderr);
		}
		Assert.False(HKMsgPressDefine.getInstance().isContain(-777777));
		Assert.Contains("-777777", log.ToString());
		Assert.Equal(5, HKMountDataManager.GetInstance().currLevel.Level);
	}

	[Fact]
	public void EveryReplyIsRegisteredUnderANegativeCode()
	{
		// Not always its own: -200001 and -103401 take the handlers named 200002 and 103041.
		Assert.NotEmpty(HKMsgPressDefine.cmmdMap);
		Assert.All(HKMsgPressDefine.cmmdMap.Keys, code => Assert.True(code < 0));
	}

	[Fact]
	public void ARequestCarriesTheCodeOfItsReplyAndItsArguments()
	{
		HKRequestManager.getInstance().reqLoginAccount("ann", "pw");

		var (code, fields) = server.Receive();
		Assert.Equal(100001, code);
		Assert.Equal(new byte[] { 0, 3, (byte)'a', (byte)'n', (byte)'n', 0, 2, (byte)'p', (byte)'w' }, fields);
	}
}
