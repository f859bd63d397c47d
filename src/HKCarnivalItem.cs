/*
 * Shows one carnival task row. SetData stores the task view data, hides every status widget and
 * fills the name and progress labels. It then builds the reward list and turns on at most one of
 * the claimed marker, claim button, go button or expired label. Rewards use a pool of HKRewardItem
 * objects in cacheItemList, which is reused across SetData calls and grows when needed. Both
 * buttons share one handler, which passes the row itself to onFindPath or onGetReward so the owner
 * decides what a click does.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HKCarnivalItem : MonoBehaviour 
{
	public UIGrid grid;
	public UIButton getBtn;
	public UIButton gotoBtn;
	public GameObject yetGO;
	public UILabel noDoneLabel;
	public UILabel nameLabel;
	public UILabel progressLabel;
	public delegate void OnFindPathDelegate(HKCarnivalItem _item);
	public OnFindPathDelegate onFindPath;
	public delegate void OnGetRewardDelegate(HKCarnivalItem _item);
	public OnGetRewardDelegate onGetReward;
	
	public GameObject taskRewardItemPrefab;
	public HKTaskViewData Data;

	/// <summary>
	/// Pool of reward widgets parented under grid. Entries are never removed, only hidden when a
	/// later list is shorter.
	/// </summary>
	public List<HKRewardItem> cacheItemList = new List<HKRewardItem>();

	void Awake()
	{
		EventDelegate.Add(gotoBtn.onClick, OnBtnClick);
		EventDelegate.Add(getBtn.onClick, OnBtnClick);
	}
	
	/// <summary>
	/// UIButton.current tells the two buttons apart while NGUI dispatches the click.
	/// </summary>
	void OnBtnClick()
	{
		UIButton btn = UIButton.current;
		if (btn == gotoBtn)
		{
		    if(onFindPath != null)
				onFindPath(this);
		}
		else if (btn == getBtn)
		{
			if(onGetReward != null)
				onGetReward(this);
		}
	}
	
	public void SetData( HKTaskViewData taskViewData, GameObject _taskRewardItemPrefab)
	{
		this.Data = taskViewData;
		var taskDailyData = this.Data != null ? this.Data.taskDailyData : null;
		this.taskRewardItemPrefab = _taskRewardItemPrefab;

		// Every status widget is hidden first so the branch below only has to switch one on.
		// Without this, a row reused for another task would keep its old state.
		getBtn.gameObject.SetActive(false);
		gotoBtn.gameObject.SetActive(false);
		noDoneLabel.enabled = false;
		yetGO.gameObject.SetActive(false);
		
		// With no data the row shows nothing, pooled rewards included. When Data is set,
		// taskDailyData and its model are dereferenced without further checks.
		if (Data == null )
		{
			for (int i = 0; i < cacheItemList.Count; i++)
			{
				cacheItemList[i].gameObject.SetActive(false);
			}
			return;
		}
		
		if(nameLabel != null)
			nameLabel.text = "[c7e8ef]"+taskDailyData.model.task_name_i18n;
		var virtualModel = taskDailyData.model;
		if(progressLabel != null)
			progressLabel.text = virtualModel.done_value+string.Empty;

		var rewardDict = virtualModel.rewardItemDict;
		var combineRewarList = new List<KeyValuePair<int, int>>();
		List<KeyValuePair<int, int>> rewarList;
		// Rewards under key -1 come first, then those under the hero's occupation, each list
		// appended in order. After them come gold, diamond and exp as keys 102, 104 and 103, each
		// only when non-zero.
		var occy = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
		var occyList = new int[]{-1, occy};
		foreach (var id in occyList)
		{
			if (taskViewData.local_add_goods.TryGetValue(id, out rewarList))
			{
				foreach (var itemData in rewarList)
				{
					combineRewarList.Add(new KeyValuePair<int, int>(itemData.Key, itemData.Value));
				}
			}
		}
		if (virtualModel.add_gold != 0)
			combineRewarList.Add(new KeyValuePair<int, int>(102, virtualModel.add_gold));
		if (virtualModel.add_diamond != 0)
			combineRewarList.Add(new KeyValuePair<int, int>(104, virtualModel.add_diamond));
		if (virtualModel.add_exp != 0)
			combineRewarList.Add(new KeyValuePair<int, int>(103, virtualModel.add_exp));
		CreateRewardList(combineRewarList);

		// The order decides ties: a claimed task wins, then a reached count shows the claim
		// button. Otherwise a task with a link page shows the go button, unless its day is before
		// today's carnival day; for example, welfare_day 2 with Carnival_ToDay 4 shows Expired. A
		// task without a link page still shows the claim button.
		if( taskDailyData.isComplete)
		{
			yetGO.gameObject.SetActive(true);
		}else if( taskDailyData.count >= taskDailyData.model.done_count )
		{
			getBtn.gameObject.SetActive(true);
		}else if (taskDailyData.model.link_page != 0)
		{
			if (taskDailyData.model.welfare_day < HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().Carnival_ToDay)
			{
				noDoneLabel.enabled = true;
				noDoneLabel.text = "Expired";
			}
			else
				gotoBtn.gameObject.SetActive(true);
		}else
		{
			getBtn.gameObject.SetActive(true);
		}

		// This search runs after CreateRewardList so newly created reward items are recoloured
		// too. A claimed task blackens every sprite under the grid; otherwise they return to
		// white.
		var graySpArr = NGUITools.FindInChildren<UISprite>(grid.gameObject);
		for (int i = 0; i < cacheItemList.Count; i++)
		{
			cacheItemList[i].intoPar.gameObject.SetActive(!taskDailyData.isComplete);
		}
		var color = taskDailyData.isComplete ? Color.black : Color.white;
		for (int i = 0; i < graySpArr.Count; i++)
		{
			graySpArr[i].color = color;
		}
	}

	public void SetBlackAndWhite(bool isBlack)
	{
		var graySpList = NGUITools.FindInChildren<UISprite>(grid.gameObject);
		var color = isBlack ? Color.black : Color.white;
		for (int i = 0; i < graySpList.Count; i++)
		{
			graySpList[i].color = color;
		}
	}

	public void CreateRewardList( List<KeyValuePair<int, int>> _itemListData )
	{
		// Slot i reuses cacheItemList[i] when it exists, or instantiates the prefab under the grid
		// and adds it to the pool. For example, 5 rewards with 3 cached creates 2, while 2 rewards
		// with 3 cached hides the third.
		for (int i = 0; i < _itemListData.Count; i++)
		{
			var itemData = _itemListData[i];
			HKRewardItem scriptItem;
			if (i < cacheItemList.Count)
				scriptItem = cacheItemList[i];
			else
			{
				var item = Instantiate(taskRewardItemPrefab) as GameObject;
				item.transform.parent = grid.transform;
				item.transform.localPosition = Vector3.zero;
				item.transform.localScale = Vector3.one;
				scriptItem = item.GetComponent<HKRewardItem>();
				cacheItemList.Add( scriptItem );
			}
			scriptItem.name = string.Empty + itemData.Key;
			scriptItem.SetShowInfo(itemData.Key, itemData.Value, false, true, true);
			scriptItem.gameObject.SetActive(true);
		}
		if (_itemListData.Count < cacheItemList.Count)
		{
			for (int i = _itemListData.Count; i < cacheItemList.Count; i++)
			{
				cacheItemList[i].gameObject.SetActive(false);
			}
		}
		// UIGrid lays out its children on its next update rather than immediately.
		grid.repositionNow = true;
	}
}
