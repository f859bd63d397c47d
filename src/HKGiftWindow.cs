/*
 * Window that lists daily gifts. OnOpen adds JoyPanel to the ban list and builds rows from
 * HKGiftDataManager.giftDataList, reusing pooled HKGiftItem rows and hiding extras. A background
 * click removes that ban and closes the window. ChangeGiftState refreshes the visible row for one
 * day after its claim state changes.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKGiftWindow : HKUIWindowBase
{
	public GameObject giftItemPrefab;

	public UIGrid giftItem_grid;

	public UISprite backGroundSp;

	public List<HKGiftItem> cacheGiftItemList = new List<HKGiftItem>();

	private void Start()
	{
		UIEventListener.Get(this.backGroundSp.gameObject).onClick += new UIEventListener.VoidDelegate(this.OnBgClick);
	}

	private void Update()
	{
	}

	public override void OnOpen()
	{
		base.OnOpen();
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
		this.SetData();
	}

	public void SetData()
	{
		List<HKGiftData> giftDataList = HKSingletonMonoBehaviour<HKGiftDataManager>.GetInstance().giftDataList;
		int i = 0;
		while (i < giftDataList.Count)
		{
			HKGiftItem hKGiftItem;
			if (i < this.cacheGiftItemList.Count)
			{
				hKGiftItem = this.cacheGiftItemList[i];
			}
			else
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(this.giftItemPrefab) as GameObject;
				gameObject.transform.parent = this.giftItem_grid.transform;
				gameObject.transform.localScale = Vector3.one;
				gameObject.transform.localPosition = Vector3.zero;
				hKGiftItem = gameObject.GetComponent<HKGiftItem>();
				this.cacheGiftItemList.Add(hKGiftItem);
			}
			hKGiftItem.gameObject.SetActive(true);
			hKGiftItem.SetData(giftDataList[i]);
			i++;
		}
		// Rows past the current list length are hidden, not destroyed, e.g. 7 pooled rows with 5
		// gifts hides rows 5 and 6.
		if (giftDataList.Count < this.cacheGiftItemList.Count)
		{
			for (int j = giftDataList.Count; j < this.cacheGiftItemList.Count; j++)
			{
				this.cacheGiftItemList[j].gameObject.SetActive(false);
			}
		}
		this.giftItem_grid.repositionNow = true;
	}

	public void ChangeGiftState(int day)
	{
		for (int i = 0; i < this.cacheGiftItemList.Count; i++)
		{
			HKGiftItem hKGiftItem = this.cacheGiftItemList[i];
			// Only active rows with data are checked, so hidden pool rows that still hold an old
			// day are skipped. The loop stops at the first match.
			if (hKGiftItem.gameObject.activeInHierarchy && hKGiftItem.data != null && hKGiftItem.data.day == day)
			{
				hKGiftItem.UpdateState();
				break;
			}
		}
	}

	private void OnBgClick(GameObject go)
	{
		// Undoes the AddBanWindow from OnOpen before closing the window.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.GiftWindow, true);
	}
}
