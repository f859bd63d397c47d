/*
 * Fills up to items.Length profit rows from the given list, hiding slots past the list's end. It
 * then wraps each profit-time label once in NGUI colour markup and shows the window. A background
 * click asks the rift data singleton to close it with the Enter tip type.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKRiftProfitTipsWindow : HKUIWindowBase {
	public GameObject closeBGObj;
	public HKRiftProfitTipsItem[] items;
	public UILabel[] labelProfitTimes;

	private void Start() {
		UIEventListener.Get(closeBGObj).onClick += OnCloseClick;
	}

	public void SetData(List<RiftProfitTipsItemModel> _list) {
		if (_list == null) {
			return;
		}
		for (int i = 0; i < items.Length; i++) {
			if (_list.Count > i) {
				items[i].gameObject.SetActive(true);
				items[i].SetData(_list[i]);
			} else {
				items[i].gameObject.SetActive(false);
			}
		}

		// A '[' means the labels were already wrapped, so repeat calls don't nest markup. The
		// grade counts down from the array length: with three labels, index 0 gets grade 3 and
		// index 2 gets grade 1.
		if (labelProfitTimes[0].text.IndexOf('[') < 0) {
			for (int i = 0; i < labelProfitTimes.Length; i++) {
				labelProfitTimes[i].text = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)(labelProfitTimes.Length - i)), labelProfitTimes[i].text);
			}
		}
		gameObject.SetActive(true);
	}

	private void OnCloseClick(GameObject go) {
		HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().CloseRiftGetProfitTipsWin(RiftProfitTipsType.Enter);
	}
}
