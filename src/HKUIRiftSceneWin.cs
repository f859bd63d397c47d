using UnityEngine;

/// <summary>
/// The in-scene rift HUD. It opens the team-application, profit and buff panels, hiding JoyPanel
/// while each one is shown. It also runs a fight countdown based on the scene difficulty and sets
/// up the chat tip to open chat on the team channel.
/// </summary>
public class HKUIRiftSceneWin : HKUIWindowBase {
	public UIButton btnTeamApply;
	public UIButton btnProfit;
	public UIButton btnStrengMagic;
	public HKRiftStrengMagicTips strengMagicTips;
	public HKRiftTeamApplyTips teamApplyTips;
	public Transform riftProfitTipsContainer;
	public HKRiftStartFightTips startFightTips;
	public UILabel labelFightTime;
	int lastTime;
	public HKSocialTipManager chatTipManager;

	private void Start() {
		EventDelegate.Add(btnTeamApply.onClick, OnBtnClick);
		EventDelegate.Add(btnProfit.onClick, OnBtnClick);
		EventDelegate.Add(btnStrengMagic.onClick, OnBtnClick);
		chatTipManager.CheckMsgTipData();
		chatTipManager.gameObject.SetActive(HKSingletonMonoBehaviour<HKModuleOpenDataManager>.GetInstance().IsOpen(HKModuleDefine.moduleType.Chat));
		chatTipManager.openChatWinCallBacll = OpenChatWin;
	}

	public void OnBtnClick() {
		UIButton uiNow = UIButton.current;
		if (uiNow == btnTeamApply) {
			// Opening the application panel clears the button's tip marker.
			btnTeamApply.GetComponent<HKUIButton>().IsShowTips = false;
			teamApplyTips.RequestShow();
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
		} else if (uiNow == btnProfit) {
			HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().OpenRiftGetProfitTipsWin(RiftProfitTipsType.InSceneWin);
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
		} else if (uiNow == btnStrengMagic) {
			strengMagicTips.SetData();
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
		}
	}

	/// <summary>
	/// The timer starts hidden. ShowFightTime(true) must be called to start it.
	/// </summary>
	public override void OnOpen() {
		ShowFightTime(false);
		chatTipManager.ShowDotTip();
		base.OnOpen();
	}

	public override void OnClose() {
		StopTime();
		base.OnClose();
	}

	private void OpenChatWin(HKChatWindow _chatWin) {
		if (_chatWin != null) {
			_chatWin.contactsUI.AnchorChannel(HKSocialDefine.ChatChannel.TeamChat);
		}
	}

	public void ShowFightTime(bool b) {
		labelFightTime.gameObject.SetActive(b);
		if (b) {
			SetFightTime();
		} else {
			StopTime();
		}
	}

	/// <summary>
	/// The attack time looks like minutes, since it is multiplied by 60. Example: 5 becomes 300
	/// seconds, counted down once per second from the first tick. A time of 0 or less shows a zero
	/// label and starts no timer.
	/// </summary>
	public void SetFightTime() {
		StopTime();
		int time = HKSingletonMonoBehaviour<HKSpaceCracksModelManager>.GetInstance().GetAttackTime(HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().sceneDifficulty);
		if (time > 0) {
			lastTime = time * 60;
			InvokeRepeating("UpdatePassTime", 0f, 1f);
		} else {
			labelFightTime.text = CommonTools.GetMinTypeBySecond(0);
		}
	}

	void UpdatePassTime() {
		labelFightTime.text = CommonTools.GetMinTypeBySecond(lastTime);
		// On reaching 0 the invoke is cancelled. The decrement after it leaves lastTime at -1, but
		// nothing reads it until the next start.
		if (lastTime <= 0) {
			StopTime();
		}
		lastTime--;
	}

	public void StopTime() {
		lastTime = 0;
		CancelInvoke("UpdatePassTime");
	}
}
