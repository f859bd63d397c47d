/*
 * Window that lists equipment-collection goals as HKGatherEquipItem rows in a grid. On open it
 * moves itself under the front UI root and the UIFront layer, then builds or refreshes one row per
 * goal. Rows are kept in cacheItemList, keyed by goal id, so later refreshes reuse them. On close
 * it moves back under the normal root and the UI layer, and a click on the background mask closes
 * it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKGatherEquipWindow : HKUIWindowBase
{
	public GameObject itemPrefab;

	public UIGrid item_grid;

	public UISprite bg_Mask;

	public UILabel title_label;

	public Dictionary<int, HKGatherEquipItem> cacheItemList;

	private void Awake()
	{
		UIEventListener.Get(this.bg_Mask.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnBgMaskClick);
		this.title_label.text = HKI18NDefine.Gather_equip_win_title;
	}

	/// <summary>
	/// Reparents the window to the normal UI root and sets every child returned by
	/// HKFindTools.GetAllChildren to the UI layer. Nothing happens when it is already under that
	/// root. ToHighLevel does the same for the front root and the UIFront layer.
	/// </summary>
	private void ToNormalLevel()
	{
		if (base.transform.parent.name != "HKUI Root(2D)")
		{
			GameObject gameObject = GameObject.Find("HKUI Root(2D)");
			if (gameObject != null)
			{
				base.transform.parent = gameObject.transform;
			}
			List<Transform> allChildren = HKFindTools.GetAllChildren(base.transform);
			for (int i = 0; i < allChildren.Count; i++)
			{
				allChildren[i].gameObject.layer = LayerMask.NameToLayer("UI");
			}
		}
	}

	private void ToHighLevel()
	{
		if (base.transform.parent.name != "HKUI Root_Front(2D)")
		{
			GameObject gameObject = GameObject.Find("HKUI Root_Front(2D)");
			if (gameObject != null)
			{
				base.transform.parent = gameObject.transform;
			}
			List<Transform> allChildren = HKFindTools.GetAllChildren(base.transform);
			for (int i = 0; i < allChildren.Count; i++)
			{
				allChildren[i].gameObject.layer = LayerMask.NameToLayer("UIFront");
			}
		}
	}

	public override void OnOpen()
	{
		base.OnOpen();
		this.ToHighLevel();
		this.RefreshData(null);
	}

	public override void OnClose()
	{
		base.OnClose();
		this.ToNormalLevel();
	}

	/// <summary>
	/// A non-null voList refreshes only those goals; otherwise every goal in
	/// HKGatherEquipDataManager is shown. Rows are never removed here, so goals missing from the
	/// list keep their last display.
	/// </summary>
	public void RefreshData(List<HKGatherEquipVo> voList = null)
	{
		Dictionary<int, HKGatherEquipVo> gatherEquipData = HKSingletonMonoBehaviour<HKGatherEquipDataManager>.GetInstance().gatherEquipData;
		List<HKGatherEquipVo> list = null;
		if (voList == null)
		{
			list = gatherEquipData.Values.ToList<HKGatherEquipVo>();
		}
		else
		{
			list = voList;
		}
		if (this.cacheItemList == null)
		{
			this.cacheItemList = new Dictionary<int, HKGatherEquipItem>();
		}
		for (int i = 0; i < list.Count; i++)
		{
			HKGatherEquipItem hKGatherEquipItem = null;
			if (!this.cacheItemList.TryGetValue(list[i].id, out hKGatherEquipItem))
			{
				GameObject gameObject;
				// The first item created while the cache is empty reuses the prefab object itself
				// instead of a clone, so the prefab becomes a live row in the grid.
				if (this.cacheItemList.Count == 0)
				{
					gameObject = this.itemPrefab;
				}
				else
				{
					gameObject = (UnityEngine.Object.Instantiate(this.itemPrefab) as GameObject);
				}
				gameObject.SetActive(true);
				gameObject.transform.parent = this.item_grid.transform;
				gameObject.transform.localScale = Vector3.one;
				hKGatherEquipItem = gameObject.GetComponent<HKGatherEquipItem>();
				this.cacheItemList.Add(list[i].id, hKGatherEquipItem);
			}
			hKGatherEquipItem.SetData(list[i]);
		}
		// Tells UIGrid to lay out its children again on its next update, picking up new rows and
		// renamed ones.
		this.item_grid.repositionNow = true;
	}

	private void OnBgMaskClick(GameObject go)
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GatherEquipWindow, true);
	}
}
