/*
 * Reward row whose goto button is always shown and passes the activity id to the SDK helper.
 * SetData shows the accepted marker once the reward is claimed. Otherwise it shows an enabled
 * claim button when canGetReward holds, and a visible but disabled one when it does not. Rewards
 * fill a fixed widget pool.
 */
using UnityEngine;
using System;
using System.Collections.Generic;

public class HKSpecialItemB : MonoBehaviour 
{
	public UIButton getBtn;
	public UISprite acceptedBtn;
	public UIButton gotoBtn;

	public HKWelfareData dataVo;
	public delegate void OnGetRewardDelegate(HKWelfareData _item);
	public OnGetRewardDelegate onGetReward;

	public List<HKRewardItem> rewardItemList = new List<HKRewardItem>();
	void Awake()
	{
		EventDelegate.Add(getBtn.onClick, OnBtnClick);
		EventDelegate.Add(gotoBtn.onClick, OnBtnClick);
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
		else if (btn == gotoBtn)
		{
			HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().FiveStartsActivity(dataVo.id);
		}
	}
	
	//初始
	public void SetData( HKWelfareData vo )
	{
		dataVo = vo;
		
		if(!gotoBtn.gameObject.activeSelf)
		{
			gotoBtn.gameObject.SetActive(true);
		}
		
		if(dataVo.isComplete)
		{
			if(getBtn.gameObject.activeSelf)
			{
				getBtn.gameObject.SetActive(false);
			}
	
			if(!acceptedBtn.gameObject.activeSelf)
			{
				acceptedBtn.gameObject.SetActive(true);
			}
			
		}else if( dataVo.canGetReward() )
		{
			
			if(!getBtn.gameObject.activeSelf)
			{
				getBtn.gameObject.SetActive(true);
			}
			// isEnabled is set in both unclaimed branches because the same row may switch state on
			// a later SetData.
			getBtn.isEnabled = true;
			if(acceptedBtn.gameObject.activeSelf)
			{
				acceptedBtn.gameObject.SetActive(false);
			}

		}else
		{
			if(!getBtn.gameObject.activeSelf)
			{
				getBtn.gameObject.SetActive(true);
			}
			// The button is disabled rather than hidden, so the pending claim stays visible but
			// cannot be clicked.
			getBtn.isEnabled = false;
			if(acceptedBtn.gameObject.activeSelf)
			{
				acceptedBtn.gameObject.SetActive(false);
			}
		}
		
		//奖励物品
		var rewardDict = dataVo.local_add_goods;
		var combineRewarList = new List<KeyValuePair<int, int>>();
		List<KeyValuePair<int, int>> rewarList;
		var occy = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
		// Occupation-specific rewards come first, then the shared -1 list, then non-zero gold and
		// diamond as keys 102 and 104.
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
	
	//设置奖励物品
	public void CreateRewardList( List<KeyValuePair<int, int>> _itemListData )
	{
		// For example, 4 slots and 2 entries fill the first two slots and hide the last two;
		// entries beyond the slot count are dropped.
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
