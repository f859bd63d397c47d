/*
 * Top-up reward row. SetData shows the activity's time and description, picks the claim button,
 * the top-up button or neither from the data, and fills a fixed set of reward widgets. Claims go
 * out through onGetReward with the data object. The top-up button requests recharge info and
 * closes the activity window.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HKSpecialItemA : MonoBehaviour 
{
	public UILabel validityLabel;
	public UILabel descLabel;
	public UILabel progressLabel;
	public UIButton getBtn;
	public UIButton payBtn;

	public HKWelfareData dataVo;
	public delegate void OnGetRewardDelegate(HKWelfareData _item);
	public OnGetRewardDelegate onGetReward;

	/// <summary>
	/// Fixed pool assigned in the scene. CreateRewardList never adds to it, so rewards beyond its
	/// count are not shown.
	/// </summary>
	public List<HKRewardItem> rewardItemList = new List<HKRewardItem>();
	
	void Awake()
	{
		EventDelegate.Add(getBtn.onClick, OnBtnClick);
		EventDelegate.Add(payBtn.onClick, OnBtnClick);
	}
	
	void OnBtnClick()
	{
		UIButton btn = UIButton.current;
		if (btn == getBtn)
		{
		    if(onGetReward != null)
			{
				onGetReward(dataVo);
			}
		}
		else if (btn == payBtn)
		{
			HKRequestManager.getInstance().reqRechargeInfo();
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ActivityWindow,true);
		}
		
	}

	public void SetData( HKWelfareData vo )
	{
		dataVo = vo;
		validityLabel.text = dataVo.show_time;
		descLabel.text = dataVo.activity_desc;
		
		// Once claimed, both buttons are hidden and the progress label keeps whatever text it had.
		// The activeSelf checks only skip SetActive calls that would change nothing.
		if(dataVo.isComplete)
		{
			if(payBtn.gameObject.activeSelf)
			{
				payBtn.gameObject.SetActive(false);
			}
			
			if(getBtn.gameObject.activeSelf)
			{
				getBtn.gameObject.SetActive(false);
			}
			
		}else if( dataVo.canGetReward() )
		{
			if(payBtn.gameObject.activeSelf)
			{
				payBtn.gameObject.SetActive(false);
			}
			
			if (!getBtn.gameObject.activeSelf)
			{
				getBtn.gameObject.SetActive(true);
			}
			
			progressLabel.text = string.Format("[7eadb8]Total Top up [c7e8ef]{0}[-] $ ,click to claim rewards[-]", dataVo.value);
		}else
		{
			progressLabel.text = string.Format("[7eadb8]Total Top up [c7e8ef]{0}[2fdcd6] / [-]{1}[-] $,click to top up now[-]", dataVo.Progress, dataVo.value);
			
			if(!payBtn.gameObject.activeSelf)
			{
				payBtn.gameObject.SetActive(true);
			}
			
			if(getBtn.gameObject.activeSelf)
			{
				getBtn.gameObject.SetActive(false);
			}
		}

		//奖励物品
		var rewardDict = dataVo.local_add_goods;
		var combineRewarList = new List<KeyValuePair<int, int>>();
		List<KeyValuePair<int, int>> rewarList;
		var occy = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
		// Here the occupation's rewards come before the shared -1 list. Gold follows as 102 and
		// diamond as 104, each only when non-zero.
		var occyList = new int[]{occy, -1};
		foreach (var id in occyList)
		{
			if (rewardDict.TryGetValue(id, out rewarList))
			{
				foreach (var itemData in rewarList)
				{
					combineRewarList.Add(new KeyValuePair<int, int>(itemData.Key, itemData.Value));
				}
			}
		}
		if (dataVo.add_gold != 0)
			combineRewarList.Add(new KeyValuePair<int, int>(102, dataVo.add_gold));
		if (dataVo.add_diamond != 0)
			combineRewarList.Add(new KeyValuePair<int, int>(104, dataVo.add_diamond));
		CreateRewardList(combineRewarList);
	}
	
	public void CreateRewardList( List<KeyValuePair<int, int>> _itemListData )
	{
		// Walks the pool, not the data: slot i shows entry i when one exists and is hidden
		// otherwise.
		for (int i = 0; i < rewardItemList.Count; i++)
		{
			var scriptItem = rewardItemList[i];
			if ( i < _itemListData.Count )
			{
				var itemData = _itemListData[i];
				
				scriptItem.SetShowInfo(itemData.Key, itemData.Value, false, true, true);
				scriptItem.gameObject.SetActive(true);
			}
			else
			{
				scriptItem.gameObject.SetActive(false);
			}
		}
	}
}
