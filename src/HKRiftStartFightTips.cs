/*
 * Shows the defender and attacker line-ups before a rift fight and hides JoyPanel meanwhile. A
 * one-second countdown closes the panel, restores JoyPanel and starts auto AI on the rift data.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKRiftStartFightTips : MonoBehaviour {
	public GameObject closeBGObj;
	public HKPlayerItem[] defensePlayers;
	public HKPlayerItem[] dekaronPlayers;
	public UILabel labelLastTime;
	int lastTime;

	void Start() {
		UIEventListener.Get(closeBGObj).onClick += OnCloseClick;
	}

	private void OnCloseClick(GameObject go) {
	}

	/// <summary>
	/// This runs only from the countdown, because the background click handler does nothing.
	/// </summary>
	private void Close() {
		StopTime();
		gameObject.SetActive(false);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
		HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().StartAutoAi();
	}

	public void SetData(List<PlayerItemModel> _defensePlayers, List<PlayerItemModel> _dekaronPlayers) {
		gameObject.SetActive(true);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
		SetPlayers(_defensePlayers, _dekaronPlayers);
		// Cancelling first keeps repeated SetData calls from stacking several repeating invokes.
		StopTime();
		// The first tick fires at once. The label shows 4, 3, 2, 1, 0, and the tick that shows 0
		// calls Close, so the panel stays about four seconds.
		lastTime = 4;
		InvokeRepeating("UpdatePassTime", 0f, 1f);
	}

	public void SetPlayers(List<PlayerItemModel> _defensePlayers, List<PlayerItemModel> _dekaronPlayers) {
		int defenseCount = 0;
		if (_defensePlayers != null && _defensePlayers.Count > 0) {
			defenseCount = _defensePlayers.Count;
		}
		for (int i = 0; i < defensePlayers.Length; i++) {
			if (_defensePlayers != null && _defensePlayers.Count > i) {
				defensePlayers[i].SetData(_defensePlayers[i]);
				defensePlayers[i].gameObject.SetActive(true);
			} else {
				defensePlayers[i].gameObject.SetActive(false);
			}
		}
		for (int i = 0; i < dekaronPlayers.Length; i++) {
			// Attackers are shown only when there is at least one defender. With an empty or null
			// defender list, every attacker slot is hidden.
			if (defenseCount > 0 && _dekaronPlayers != null && _dekaronPlayers.Count > i) {
				dekaronPlayers[i].SetData(_dekaronPlayers[i]);
				dekaronPlayers[i].gameObject.SetActive(true);
			} else {
				dekaronPlayers[i].gameObject.SetActive(false);
			}
		}
	}

	void UpdatePassTime() {
		labelLastTime.text = lastTime.ToString();
		if (lastTime <= 0) {
			Close();
		}
		lastTime--;
	}

	public void StopTime() {
		lastTime = 0;
		CancelInvoke("UpdatePassTime");
	}
}
