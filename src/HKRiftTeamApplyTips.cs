/*
 * Shows the pending team applications. RequestShow asks the server for the list, and SetData later
 * fills the wrap and hooks each cell's delegates. Agree or refuse goes through the rift data, and
 * SetListForManage drops the handled entry. The clear button asks the server to empty the list.
 */
using System.Collections.Generic;
using UnityEngine;

public class HKRiftTeamApplyTips : MonoBehaviour {

	public AdvenceListContent m_wrap;
	public UILabel labelNoMess;
	public GameObject closeBGObj;
	public UIButton btnClear;

	void Start() {
		UIEventListener.Get(closeBGObj).onClick += OnCloseClick;
		EventDelegate.Add(btnClear.onClick, OnBtnClick);
	}

	private void OnCloseClick(GameObject go) {
		gameObject.SetActive(false);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
	}

	private void OnBtnClick() {
		UIButton uiNow = UIButton.current;
		if (uiNow == btnClear) {
			HKRequestManager.getInstance().RiftClearTeamApplyList();
		}
	}

	/// <summary>
	/// Only the request happens here. The rows appear when SetData is called with the response.
	/// </summary>
	public void RequestShow() {
		HKRequestManager.getInstance().RiftTeamApplyList();
		gameObject.SetActive(true);
	}

	public void SetData(List<RiftTeamApplyItemModel> _list) {
		// _list must not be null, because Count is read straight away.
		labelNoMess.gameObject.SetActive(_list.Count == 0);
		m_wrap.setData(_list.ConvertAll<object>((RiftTeamApplyItemModel l) => { return l; }));
		List<BaseListItem> itemList = m_wrap.getItemList();
		for (int i = 0, max = itemList.Count; i < max; i++) {
			HKRiftTeamApplyItem itemEvent = itemList[i] as HKRiftTeamApplyItem;
			itemEvent.OnRefuseClick = OnRefuseClick;
			itemEvent.OnAgreeClick = OnAgreeClick;
		}
	}

	void OnRefuseClick(RiftTeamApplyItemModel model) {
		// The second argument is 1 for refuse and 0 for agree.
		HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().RiftHandleApplyDefense(model.id, 1);
	}

	void OnAgreeClick(RiftTeamApplyItemModel model) {
		HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().RiftHandleApplyDefense(model.id, 0);
	}

	/// <summary>
	/// 处理申请之后 更新列表
	/// </summary>
	public void SetListForManage(int id) {
		// This finds the first entry with a matching id and removes it from the wrap's data list.
		// It then refreshes the empty-message label and resets the wrap. An unknown id changes
		// nothing.
		List<object> list = m_wrap.GetDataList();
		RiftTeamApplyItemModel currModel = null;
		for (int i = 0, max = list.Count; i < max; i++) {
			RiftTeamApplyItemModel item = list[i] as RiftTeamApplyItemModel;
			if (item != null && item.id == id) {
				currModel = item;
				break;
			}
		}
		if (currModel != null) {
			list.Remove(currModel);
			labelNoMess.gameObject.SetActive(list.Count == 0);
			m_wrap.setData(list);
		}
	}
}
