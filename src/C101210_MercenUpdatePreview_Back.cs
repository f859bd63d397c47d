/*
 * Reads four values (int, short, int, int) and broadcasts them as one list in wire order on event
 * 1040; nothing is stored locally, so listeners rely on that index order.
 */
using System.Collections.Generic;

public class C101210_MercenUpdatePreview_Back
{
	public static void parseData()
	{
		List<int> attributeGrade = new List<int>();
		int firstValue = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int secondValue = (int)HKNetCore.HKNetWorkMessageBack.ReadShort();
		int thirdValue = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int fourthValue = HKNetCore.HKNetWorkMessageBack.ReadInt();
		attributeGrade.Add(firstValue);
		attributeGrade.Add(secondValue);
		attributeGrade.Add(thirdValue);
		attributeGrade.Add(fourthValue);
		HKEventSystem.getInstance().broadcastEvent(1040, attributeGrade);
	}
}
