using UnityEngine;

/// <summary>
/// The rift lobby window with a rift-list tab and a team tab. JoyPanel is banned while it is open.
/// Closing tells the server, broadcasts a list-count refresh and resets the default tab. Back asks
/// the team list window whether to leave before closing.
/// </summary>
public class HKUIRiftWindow : HKUIWindowBase {
	public UIButton m_backButton;
	public UILabel label_Title;
	public HKUIToggleList toggleList;
	public HKRiftListWindow riftlistWin;
	public HKRiftExplainTips riftExplainTips;
	public Transform riftProfitTipsContainer;
	public GameObject teamListWin;
	public UIButton btnExplain;
	public UIButton btnProfit;
	public bool defaultOpenFirstWin = true;

	private void Start() {
		EventDelegate.Add(m_backButton.onClick, OnButtonClick);
		EventDelegate.Add(btnExplain.onClick, OnButtonClick);
		EventDelegate.Add(btnProfit.onClick, OnButtonClick);
		for (int i = 0; i < toggleList.UIToggles.Length; i++) {
			UIEventListener.Get(toggleList.UIToggles[i].gameObject).onClick += OnHKUIToggleClick;
		}
	}

	public override void OnOpen() {
		base.OnOpen();
		OpenLeftMenuClick();
		// JoyPanel stays banned from opening until OnClose removes the ban.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
	}

	public override void OnClose() {
		HKRequestManager.getInstance().RiftCloseWin();
		HKEventSystem.getInstance().broadcastEvent(HKClientEvent.refreshRiftListNum, null);
		// Reset so the next open starts on the first tab again.
		defaultOpenFirstWin = true;
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
		base.OnClose();
	}

	public void OnButtonClick() {
		UIButton uiNow = UIButton.current;
		if (uiNow == m_backButton) {
			CloseRiftTeamWinTip();
		} else if (uiNow == btnExplain) {
		} else if (uiNow == btnProfit) {
			HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().OpenRiftGetProfitTipsWin(RiftProfitTipsType.OpenWin);
		}
	}

	/// <summary>
	/// The window closes only when the team list window reports leaving. The main camera is turned
	/// back on first.
	/// </summary>
	private void CloseRiftTeamWinTip() {
		GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.TeamListWindow, true);
		HKTeamListWindow win = window.GetComponent<HKTeamListWindow>();
		win.ReqCloseWindow((bool _isLeave) => {
			if (_isLeave) {
				(HKSingletonMonoBehaviour<HKCameraManager>.GetInstance().GetMainCamera().GetComponent<Camera>()).enabled = true;
				HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.RiftWindow, true);
				OnUpdateInfo();
			}
		});
	}

	private void OnHKUIToggleClick(GameObject go) {
		toggleList.OnHKUIToggleClick(go);
	}

	private void OpenLeftMenuClick() {
		// Selects tab 0 when defaultOpenFirstWin is set, otherwise tab 1.
		toggleList.SetSelected(defaultOpenFirstWin ? 0 : 1);
	}

	public void OpenRiftListWin() {
		toggleList.UIToggles[0].value = true;
		ShowWin(1);
	}

	public void OpenTeamListWin() {
		// Nothing changes unless VerifySenceLoad passes.
		if (!HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().VerifySenceLoad()) {
			return;
		}
		toggleList.UIToggles[1].value = true;
		ShowWin(2);
		HKEventSystem.getInstance().broadcastEvent(HKClientEvent.refreshTeamDefenseNum, 3);
	}

	/// <summary>
	/// Type 1 shows the rift list, broadcasts a count refresh and requests fresh data. Any other
	/// type hides the rift list and sets the team title. teamListWin is not toggled here.
	/// </summary>
	private void ShowWin(int showType) {
		label_Title.text = (showType == 1) ? "Time lapse" : "Timelapse Team Up";
		riftlistWin.gameObject.SetActive(showType == 1);
		if (showType == 1) {
			HKEventSystem.getInstance().broadcastEvent(HKClientEvent.refreshRiftListNum, null);
			riftlistWin.SetDefenseData();
			riftlistWin.RequestList();
		}
	}
}
