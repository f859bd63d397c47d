/*
 * Fills the rift list window. SetData gets the entries, reuses or creates one row per entry, hides
 * leftover rows, and then refreshes the drop strip, the defense time label and the reward slot
 * states. Clicking a row opens the details tips with that row's model. Clicking a reward slot
 * either sends a claim request or shows item tips. The refresh button clears
 * HKRiftNetData.receiveds and asks the server for the list again.
 */
using UnityEngine;
using System.Collections.Generic;

public class HKRiftListWindow : MonoBehaviour 
{
	public HKRiftDetailsTips riftDetailsTips;
	
	public UITable table;
	public UIScrollView scrollView;  

	public UIButton btnTeam;
	public UIButton btnRefresh;
	
	public GameObject itemPrefab;
	
	public UITable dropTable;
	public UIProgressBar dropBar; 
	public GameObject dropItemPrefab;
	private List<HKRewardItem> dropItemList = new List<HKRewardItem>();
	
	public HKRiftRewardItem[] rewardItems;

	private List<HKRiftListItem> itemList = new List<HKRiftListItem>(); 

	public UILabel labelCurrTime;

	public UILabel labelliexidiaoluo;
	public UILabel labelfangshoujiangli;
	public UILabel labelfangshoushijian;
	
	// Use this for initialization
	void Start () 
	{
		labelliexidiaoluo.text = "Crack drops";
		labelfangshoujiangli.text ="DEF rewards";
		labelfangshoushijian.text = "Current DEF time";
		
		EventDelegate.Add(btnTeam.onClick, OnBtnClick);
		EventDelegate.Add(btnRefresh.onClick, OnBtnClick);

		for(int i=0;i<rewardItems.Length;i++)
		{
			// Each reward slot gets its click handler here, once, at start.
			UIEventListener.Get(rewardItems[i].gameObject).onClick += OnRewardItemClick;
		}
    }

    void OnBtnClick()
	{
		// Both buttons share this handler, so UIButton.current tells which one fired.
		UIButton btn = UIButton.current;
		
		if(btn == btnTeam) 
		{
			// The team list opens only when VerifySenceLoad passes; otherwise the click does
			// nothing.
			if(!HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().VerifySenceLoad())
			return;

			HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().OpenTeamListWin();
		}
		else if(btn == btnRefresh) RequestList();
	}
	
	public void RequestList()
	{
		HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().receiveds.Clear();
		HKRequestManager.getInstance().RiftGetList();
	}
	
	public void SetData(List<RiftListItemModel> list)
	{
		#region Item片段处理
		// Rows are pooled. Index i reuses itemList[i] when it exists, otherwise a new row is
		// created and its click handler added once. For example, 5 entries after 8 were shown
		// reuse rows 0 to 4 and hide rows 5 to 7.
		for (int index = 0, max = list.Count; index < max; index++)
		{
			HKRiftListItem script; 
			
			if (itemList.Count > index)
			{
				script = itemList[index];
			}
			else
			{
				GameObject go = GameObject.Instantiate(itemPrefab) as GameObject; 
				script = go.GetComponent<HKRiftListItem>();
				script.transform.parent = table.transform;
				script.transform.localPosition = Vector3.zero;
				script.transform.localScale = Vector3.one;
				
				UIEventListener.Get(go).onClick += OnItemClick;
				
				itemList.Add(script);
			}
			
			script.gameObject.SetActive(true);
			script.name = index.ToString();
			script.SetData(list[index]);
		}
		
		if (itemList.Count > list.Count)
		{
			for (int index = list.Count, max = itemList.Count; index < max; index++)
			{
				itemList[index].gameObject.SetActive(false);
			}
		}
		#endregion
		
		table.Reposition();
		// After repositioning, the scroll view is put back at its start.
		scrollView.verticalScrollBar.value = 0f;
		scrollView.ResetPosition();
		
		SetDropData();
		SetDefenseTime();
		DefenseChangeState();
	}
	
	void OnItemClick(GameObject go)
	{
		HKRiftListItem script = go.GetComponent<HKRiftListItem>();
		riftDetailsTips.SetData(script.GetCurrModel());
	}
	
	public void UpdateItem(RiftListItemModel _model)
	{
		for(int i=0;i<itemList.Count;i++)
		{
			HKRiftListItem script = itemList[i];
			// Every pooled row whose model id matches is refreshed, including rows hidden by a
			// shorter list.
			if(script.currModel.id == _model.id)
			{
				script.SetData(_model);
			}
		}
	}
	
	public void SetDropData()
	{
		List<int> itemIdList = new List<int>();
		// riftDropItems holds item ids separated by '&', so "101&205" gives 101 and 205. A part
		// that is not an integer makes int.Parse throw.
		if(!string.IsNullOrEmpty(HKGameParam.riftDropItems))
		{
			string[] itemLine = HKGameParam.riftDropItems.Split('&');
			for(int i = 0; i < itemLine.Length; i++)
			{
				itemIdList.Add(int.Parse(itemLine[i]));
			}
		}
		
		// Same pooling as the rows, but drop items get no click handler.
		for (int index = 0, max = itemIdList.Count; index < max; index++)
		{
			HKRewardItem script; 
			
			if (dropItemList.Count > index)
			{
				script = dropItemList[index];
			}
			else
			{
				GameObject go = GameObject.Instantiate(dropItemPrefab) as GameObject; 
				script = go.GetComponent<HKRewardItem>();
				script.transform.parent = dropTable.transform;
				script.transform.localPosition = Vector3.zero;
				script.transform.localScale = Vector3.one;
				
				dropItemList.Add(script);
			}
			
			script.gameObject.SetActive(true);
			script.name = index.ToString();
			script.SetShowInfo(itemIdList[index], 0, false, false, true);
		}
		
		if (dropItemList.Count > itemIdList.Count)
		{
			for (int index = itemIdList.Count, max = dropItemList.Count; index < max; index++)
			{
				dropItemList[index].gameObject.SetActive(false);
			}
		}
		
		dropTable.Reposition();
		// The drop strip's scroll bar is reset to its start.
		dropBar.value = 0f;
	}
	
	public void SetDefenseData()
	{
		List<TableSpaceCracksTimeReward> list = HKSingletonMonoBehaviour<HKSpaceCracksTimeRewardManager>.GetInstance().GetAll();
		for(int i=0;i<rewardItems.Length;i++)
		{
			// Slots are matched to table entries by index. The table needs at least as many
			// entries as rewardItems, or list[i] throws.
			rewardItems[i].SetData(list[i]);
		}
	}
	
	public void DefenseChangeState()
	{
		for(int i=0;i<rewardItems.Length;i++)
		{
			rewardItems[i].ChangeState();
		}
	}
	
	public void HideAllEffect()
	{
		for(int i=0;i<rewardItems.Length;i++)
		{
			rewardItems[i].HideEffect();
		}
	}
	
	void OnRewardItemClick(GameObject go)
	{
		HKRiftRewardItem script = go.GetComponent<HKRiftRewardItem>();
		// Clicks on slots that have no model yet are ignored.
		if(script == null || script.currModel == null) return ;

		// A claimable slot sends a claim request by the model id; any other slot shows the tips
		// for its reward item.
		bool bl = script.IsReceive();
		if(bl)
		{
			HKRequestManager.getInstance().RiftReceiveIdByTime(script.currModel.id);
		}
		else
		{
			CommonTools.ShowItemTips(script.currModel.reward_item_id);
		}
	}
	
	public void SetDefenseTime()
	{
		// currDefenseTime from HKRiftNetData is formatted by GetHMinByMin.
		labelCurrTime.text = CommonTools.GetHMinByMin(HKSingletonMonoBehaviour<HKRiftNetData>.GetInstance().currDefenseTime);
	}
}
