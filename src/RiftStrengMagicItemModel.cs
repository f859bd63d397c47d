using UnityEngine;

/// <summary>
/// Data for one buff row, with separate gold and diamond buff ids and numbers.
/// </summary>
public class RiftStrengMagicItemModel {

	public int groupId;
	public string icon;
	public string name;
	public string desc;
	public int goldBuffId;
	public int goldAddNum;
	public int diamondBuffId;
	public int diamondAddNum;

	/// <summary>
	/// Empty defaults let the cell hide the add labels when no text is set.
	/// </summary>
	public string descGoldAdd = string.Empty;
	public string descDiamondAdd = string.Empty;
}
