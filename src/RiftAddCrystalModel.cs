using UnityEngine;

/// <summary>
/// Data for one crystal: ids, current HP and an x, y, z position.
/// </summary>
public class RiftAddCrystalModel {

	public int id;
	public int monsterId;
	public int currHP;
	public float x;
	public float y;
	public float z;
}
