/*
 * One day's gift row. SetData titles it with the day, fills a pooled set of HKRewardItem children
 * from the day's reward list, then applies the claim state. UpdateState recolors the reward
 * sprites and labels and sets up the claim button for states 0, 1 and 2. Only state 0 leaves the
 * button clickable, and a click sends a claim request for that day.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

public class HKGiftItem : MonoBehaviour
{
	public UILabel titleLabel;

	public UIButton stateBtn;

	public UILabel stateLabel;

	public UIGrid item_grid;

	public GameObject itemPrefab;

	/// <summary>
	/// Set by SetData. UpdateState and OnBtnClick read data.state and data.day, so SetData must run
	/// before them.
	/// </summary>
	public HKGiftData data = null;

	/// <summary>
	/// Pool of reward icons, grown on demand and reused. Surplus entries are hidden rather than
	/// destroyed.
	/// </summary>
	private List<HKRewardItem> cacheItemList = new List<HKRewardItem>();

	private void Start()
	{
		EventDelegate.Add(this.stateBtn.onClick, new EventDelegate.Callback(this.OnBtnClick));
	}

	private void Update()
	{
	}

	public void SetData(HKGiftData _data)
	{
		this.data = _data;
		if (this.data == null)
		{
			return;
		}
		this.titleLabel.text = string.Format("Day{0}", this.data.day);
		int i = 0;
		while (i < this.data.itemList.Count)
		{
			HKRewardItem hKRewardItem;
			if (i < this.cacheItemList.Count)
			{
				hKRewardItem = this.cacheItemList[i];
			}
			else
			{
				GameObject gameObject = UnityEngine.Object.Instantiate(this.itemPrefab) as GameObject;
				gameObject.transform.parent = this.item_grid.transform;
				gameObject.transform.localPosition = Vector3.zero;
				gameObject.transform.localScale = Vector3.one;
				hKRewardItem = gameObject.GetComponent<HKRewardItem>();
				this.cacheItemList.Add(hKRewardItem);
			}
			hKRewardItem.gameObject.SetActive(true);
			// Each itemList entry's Key and Value are passed as the first two SetShowInfo
			// arguments.
			hKRewardItem.SetShowInfo(this.data.itemList[i].Key, this.data.itemList[i].Value, false, true, true);
			i++;
		}
		if (this.data.itemList.Count < this.cacheItemList.Count)
		{
			for (int j = this.data.itemList.Count; j < this.cacheItemList.Count; j++)
			{
				this.cacheItemList[j].gameObject.SetActive(false);
			}
		}
		this.item_grid.repositionNow = true;
		this.UpdateState();
	}

	private void OnBtnClick()
	{
		// Acts only when the button that raised the click is this row's own state button.
		UIButton current = UIButton.current;
		if (current == this.stateBtn)
		{
			HKRequestManager.getInstance().reqGetGift((byte)this.data.day);
		}
	}

	public void UpdateState()
	{
		// Gathers the sprites and labels under the reward grid once, then tints them by state.
		List<UISprite> list = NGUITools.FindInChildren<UISprite>(this.item_grid.gameObject);
		List<UILabel> list2 = NGUITools.FindInChildren<UILabel>(this.item_grid.gameObject);
		if (this.data.state == 1)
		{
			foreach (UISprite current in list)
			{
				current.color = Color.black;
			}
			foreach (UILabel current2 in list2)
			{
				current2.color = Color.gray;
			}
			// In state 1 every pooled reward, hidden ones included, shows "Received" as its count
			// text.
			foreach (HKRewardItem current3 in this.cacheItemList)
			{
				current3.numLabel.text = "Received";
			}
		}
		else
		{
			foreach (UISprite current4 in list)
			{
				current4.color = Color.white;
			}
			foreach (UILabel current5 in list2)
			{
				current5.color = new Color(0.36862746f, 0.45490196f, 0.4745098f);
			}
		}
		// The button's tips flag is on only while the gift is claimable (state 0).
		this.stateBtn.GetComponent<HKUIButton>().IsShowTips = (this.data.state == 0);
		// Each state sets all five button colors so hover and press do not restore a different
		// tint. States 1 and 2 both black out and disable the button and differ only in the label
		// text. Any other state leaves the button as it was.
		if (this.data.state == 0)
		{
			this.stateBtn.tweenTarget.GetComponent<UISprite>().color = Color.white;
			this.stateBtn.defaultColor = Color.white;
			this.stateBtn.disabledColor = Color.white;
			this.stateBtn.hover = Color.white;
			this.stateBtn.pressed = Color.white;
			this.stateBtn.collider2D.enabled = true;
			this.stateLabel.text = "collect";
			this.stateLabel.color = new Color(0.36862746f, 0.45490196f, 0.4745098f);
			this.stateBtn.UpdateColor(true);
		}
		else if (this.data.state == 1)
		{
			this.stateBtn.tweenTarget.GetComponent<UISprite>().color = Color.black;
			this.stateBtn.defaultColor = Color.black;
			this.stateBtn.disabledColor = Color.black;
			this.stateBtn.hover = Color.black;
			this.stateBtn.pressed = Color.black;
			this.stateBtn.collider2D.enabled = false;
			this.stateLabel.text = "collected";
			this.stateLabel.color = new Color(0.49803922f, 0.49803922f, 0.49803922f);
			this.stateBtn.UpdateColor(true);
		}
		else if (this.data.state == 2)
		{
			this.stateBtn.tweenTarget.GetComponent<UISprite>().color = Color.black;
			this.stateBtn.defaultColor = Color.black;
			this.stateBtn.disabledColor = Color.black;
			this.stateBtn.hover = Color.black;
			this.stateBtn.pressed = Color.black;
			this.stateBtn.collider2D.enabled = false;
			this.stateLabel.text = "collect";
			this.stateLabel.color = new Color(0.49803922f, 0.49803922f, 0.49803922f);
			this.stateBtn.UpdateColor(true);
		}
	}
}
