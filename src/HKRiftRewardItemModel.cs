/// <summary>
/// Plain data pairing a time value with an item id.
/// </summary>
public class HKRiftRewardItemModel {
	public int time;
	public int itemId;
}
