/*
 * Applies a recruit-window reply. The free recruit state is always stored in
 * HKMercenRecruitManager, while the recruit window is updated only if it exists, has an
 * HKMercenRecruitWindow component and is active.
 */
using UnityEngine;

public class C101212_OpenMercenRecruitWin_Back
{
	public static void parseData()
	{
		// All four fields are read before any early return, so the message is fully consumed even
		// when no window is open.
		int result = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		int nextTime = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int recruitParam = HKNetCore.HKNetWorkMessageBack.ReadInt();
		int extraParam = (int)HKNetCore.HKNetWorkMessageBack.ReadByte();
		HKSingletonMonoBehaviour<HKMercenRecruitManager>.GetInstance().SetFreeRecruitState(result, recruitParam);
		GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MercenRecruitWindow, false);
		if (null == window)
		{
			return;
		}
		HKMercenRecruitWindow component = window.GetComponent<HKMercenRecruitWindow>();
		if (null != component && window.activeInHierarchy)
		{
			component.SetData(result, nextTime, recruitParam, extraParam);
		}
	}
}
