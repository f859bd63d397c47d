using UnityEngine;

/// <summary>
/// Plain fields describing one rift list entry, with no behaviour.
/// </summary>
public class RiftListItemModel {
	public int id;
	public int difficulty;
	public int defenseNum;
	public int dekaronNum;
	public int number;
	public int status;
	public int lastTime;
}
