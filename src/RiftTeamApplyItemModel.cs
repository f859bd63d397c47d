using UnityEngine;

/// <summary>
/// One application: the id sent when agreeing or refusing, plus the applicant's display data.
/// </summary>
public class RiftTeamApplyItemModel {

	public int id;
	public PlayerItemModel playerItemModel;
}
