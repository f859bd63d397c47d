using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Data for one profit row. profitTime starts as an empty dictionary rather than null.
/// </summary>
public class RiftProfitTipsItemModel {
	public int id;
	public int job;
	public string MemberName;
	public int grade;
	public int fightNum;
	public Dictionary<int, int> profitTime = new Dictionary<int, int>();
}
