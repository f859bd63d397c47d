using UnityEngine;

/// <summary>
/// A list cell for one buff entry, with separate gold and diamond add buttons. Clicks are passed to
/// delegates assigned by the owning tips panel.
/// </summary>
public class HKRiftStrengMagicItem : BaseListItem {

	public UISprite spriteIcon;
	public UILabel labelName;
	public UILabel labelDesc;
	public UILabel labelGoldAdd;
	public UILabel labelDiamondAdd;
	public UIButton btnGoldAdd;
	public UIButton btnDiamondAdd;
	public UILabel labelGoldAddNum;
	public UILabel labelDiamondAddNum;
	[HideInInspector]
	public RiftStrengMagicItemModel currModel;

	public OnGoldAddDelegate OnGoldAddClick;
	public OnDiamondAddClickDelegate OnDiamondAddClick;

	private void Start() {
		EventDelegate.Add(btnGoldAdd.onClick, OnBtnClick);
		EventDelegate.Add(btnDiamondAdd.onClick, OnBtnClick);
	}

	/// <summary>
	/// Both buttons share this handler, and UIButton.current tells them apart. The delegates must
	/// be assigned before a click, since they are invoked without a check.
	/// </summary>
	public void OnBtnClick() {
		UIButton uiNow = UIButton.current;
		if (uiNow == btnGoldAdd) {
			OnGoldAddClick(currModel);
		} else if (uiNow == btnDiamondAdd) {
			OnDiamondAddClick(currModel);
		}
	}

	/// <summary>
	/// A null entry hides the cell and clears its model. The base call runs only for real data.
	/// </summary>
	public override void OnSetItemData(int index, object obj) {
		gameObject.SetActive(obj != null);
		if (obj == null) {
			currModel = null;
			return;
		}
		InitWityItem(obj as RiftStrengMagicItemModel);
		base.OnSetItemData(index, obj);
	}

	public void InitWityItem(RiftStrengMagicItemModel _model) {
		currModel = _model;

		HKIconManager.SetImage(spriteIcon, HKAtlasDefine.SKILL_ICON, _model.icon);
		labelName.text = _model.name;
		labelDesc.text = _model.desc;
		labelGoldAdd.text = _model.descGoldAdd;
		labelDiamondAdd.text = _model.descDiamondAdd;
		labelGoldAddNum.text = _model.goldAddNum.ToString();
		labelDiamondAddNum.text = _model.diamondAddNum.ToString();
		// The model's descriptions default to empty strings, so an unset description hides its
		// label.
		labelGoldAdd.gameObject.SetActive(_model.descGoldAdd.Length > 0);
		labelDiamondAdd.gameObject.SetActive(_model.descDiamondAdd.Length > 0);
	}

	public delegate void OnGoldAddDelegate(RiftStrengMagicItemModel model);
	public delegate void OnDiamondAddClickDelegate(RiftStrengMagicItemModel model);
}
