using UnityEngine;

/// <summary>
/// A list cell for one team application, showing the applicant and refuse/agree buttons. Clicks are
/// passed with the model to delegates set by the owning panel.
/// </summary>
public class HKRiftTeamApplyItem : BaseListItem {

	public HKPlayerItem playerItem;
	public UIButton btnRefuse;
	public UIButton btnAgree;

	[HideInInspector]
	public RiftTeamApplyItemModel currModel;

	public OnRefuseClickDelegate OnRefuseClick;
	public OnAgreeClickDelegate OnAgreeClick;

	private void Start() {
		EventDelegate.Add(btnRefuse.onClick, OnBtnClick);
		EventDelegate.Add(btnAgree.onClick, OnBtnClick);
	}

	/// <summary>
	/// UIButton.current picks which of the two shared-handler buttons fired. The matching delegate
	/// must already be assigned.
	/// </summary>
	public void OnBtnClick() {
		UIButton uiNow = UIButton.current;
		if (uiNow == btnRefuse) {
			OnRefuseClick(currModel);
		} else if (uiNow == btnAgree) {
			OnAgreeClick(currModel);
		}
	}

	public override void OnSetItemData(int index, object obj) {
		gameObject.SetActive(obj != null);
		if (obj == null) {
			currModel = null;
			return;
		}
		InitWityItem(obj as RiftTeamApplyItemModel);
		base.OnSetItemData(index, obj);
	}

	public void InitWityItem(RiftTeamApplyItemModel _model) {
		currModel = _model;
		playerItem.SetData(_model.playerItemModel);
	}

	public delegate void OnRefuseClickDelegate(RiftTeamApplyItemModel model);
	public delegate void OnAgreeClickDelegate(RiftTeamApplyItemModel model);
}
