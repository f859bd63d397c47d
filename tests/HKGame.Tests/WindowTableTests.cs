using Xunit;

/// <summary>Windows are found by their WindowType in the window table and opened from its prefab path.</summary>
public class WindowTableTests : EngineTest
{
	[Fact]
	public void OpeningAWindowTypeInstantiatesTheTablesPrefabAndCallsOnOpen()
	{
		HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GiftWindow);

		HKGiftWindow window = HKUIManager.GetInstance().GetWindow<HKGiftWindow>(HKUIDefine.WindowType.GiftWindow, false);
		Assert.NotNull(window);
		Assert.True(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.GiftWindow));
		// HKGiftWindow.OnOpen bans the joystick panel while it is open.
		Assert.Contains(HKUIDefine.WindowType.JoyPanel, HKUIManager.GetInstance().BanWindows);
		Assert.Equal("UIPrefabs/HKGiftWindow", HKUIWindowDataManager.GetInstance().getModelByType(HKUIDefine.WindowType.GiftWindow).Path);
	}

	[Fact]
	public void ATypeMissingFromTheTableHasNoModelAndOpensNothing()
	{
		Assert.Null(HKUIWindowDataManager.GetInstance().getModelByType(HKUIDefine.WindowType.None));
		Assert.Null(HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.None));
		Assert.False(HKUIManager.GetInstance().IsOpen(HKUIDefine.WindowType.None));
	}
}
