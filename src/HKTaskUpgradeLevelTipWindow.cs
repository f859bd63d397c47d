/// <summary>
/// Tip window that moves itself onto the UIFront layer each time it opens and closes through the UI
/// manager when its button is clicked.
/// </summary>
public class HKTaskUpgradeLevelTipWindow : HKUIWindowBase
{
	public UIButton m_closeButton;

	private void Start()
	{
		EventDelegate.Add(this.m_closeButton.onClick, new EventDelegate.Callback(this.CloseWindow));
	}

	public override void OnOpen()
	{
		base.gameObject.layer = UnityEngine.LayerMask.NameToLayer("UIFront");
	}

	private void CloseWindow()
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TaskUpgradeLevelTipWindow, true);
	}
}
