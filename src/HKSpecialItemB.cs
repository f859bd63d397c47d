/*
 * Dedicated view for welfare_type 30. SetData fetches the whole entry list from the manager.
 * RefreshActive sorts it with completed entries first, builds reward views from the first entry's
 * -1 and occupation lists, then binds child i of item_grid, as an HKRewardValueItem, to entry i.
 * Claims from those children go straight to a reward request by id, and the scroll view on this
 * object is reset after each fill.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using Data;

public class HKSpecialItemB : MonoBehaviour {
	public UILabel nameLabel;
	public UILabel timeLabel;
	public UILabel descLabel;
	
	public UILabel stateLabel;
	
	public GameObject itemPrefab;
	public UIGrid item_grid;

    public List<HKRewardItem> cacheItemList = new List<HKRewardItem>();

	public delegate void OnGetRewardDelegate(HKWelfareData _item);
	public OnGetRewardDelegate onGetReward;

	public HKWelfareData vo;

	/// <summary>
	/// Stays null until SetData sees welfare_type 30; RefreshActive does nothing while it is null,
	/// and once set it is kept for later calls.
	/// </summary>
	private List<HKWelfareData> bossList;

	private UIScrollView mScroll;

	// Use this for initialization
	void Awake () {
		// The scroll view is read once from this object and reset after each fill.
		mScroll = GetComponent<UIScrollView> ();
	}

	public void SetData(HKWelfareData data)
	{
		this.vo = data;
		if (data.welfare_type == 30) {
			bossList = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance ().GetSingleData();
		}
		RefreshActive ();
	}

	public void RefreshActive(){
		if (bossList != null) {
            // OrderByDescending on a bool puts completed entries first, so First() reads a
            // completed entry's rewards whenever one exists.
            bossList = bossList.OrderByDescending(l => l.isComplete).ToList();
			Dictionary<int, List<KeyValuePair<int,int>>> local_add_goods_dic = bossList.First ().local_add_goods;
			ArrayList itemList = new ArrayList ();
			List<KeyValuePair<int,int>> list;
            int occupType = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
            int[] occups = { -1, occupType };
            foreach (int occupNum in occups) {
                if (local_add_goods_dic.TryGetValue(occupNum, out list)) {
                    foreach (KeyValuePair<int, int> con in list) {
                        itemList.Add(new KeyValuePair<int, int>(con.Key, con.Value));
                    }
                }
            }
            CreateRewardList(itemList);
			// Each child is reset before being bound, so no state carries over from an earlier
			// entry.
			for(int i=0;i<bossList.Count;i++){
				HKRewardValueItem item = item_grid.GetChild(i).GetComponent<HKRewardValueItem>();
                item.Reset();
                item.onGetReward = this.OnGetReward;
				item.boosItemGo.gameObject.SetActive(true);
				item.SetShowInfo(bossList[i]);
			}
            // 不足八张的给自己放一个不显示占位（玻璃遮罩）
			if (bossList.Count < 8) {
				item_grid.GetChild(7).GetComponent<HKRewardValueItem> ().boosItemGo.gameObject.SetActive (false);
				item_grid.transform.localPosition = new Vector3(8-1,0,0);
			}
			item_grid.Reposition ();
			mScroll.ResetPosition ();
		}
	}
    
	/// <summary>
	/// Pools views like the other views, but does not reposition the grid; RefreshActive
	/// repositions it after binding the entries.
	/// </summary>
	public void CreateRewardList(ArrayList itemListData)
	{
		int len = itemListData.Count;
		for (int i = 0; i < len; i++) {
			KeyValuePair<int,int> item = (KeyValuePair<int,int>)itemListData[i];

            HKRewardItem rewardItem;
            if (i < cacheItemList.Count) {
                rewardItem = cacheItemList[i];
            } else {
                GameObject viewGo = Instantiate(itemPrefab) as GameObject;
                viewGo.transform.parent = item_grid.transform;
                viewGo.transform.localPosition = Vector3.zero;
                viewGo.transform.localScale = Vector3.one;
                viewGo.name = string.Format("Reward_{0}", i);
                rewardItem = viewGo.GetComponent<HKRewardItem>();
                cacheItemList.Add(rewardItem);
            }
			rewardItem.SetShowInfo(item.Key, item.Value, false, true);
			rewardItem.gameObject.SetActive(true);
		}
		if (len < cacheItemList.Count) {
			for (int i = len; i < cacheItemList.Count; i++) {
				cacheItemList[i].gameObject.SetActive(false);
			}
		}
        
        UIWidget widget = this.gameObject.GetComponent<UIWidget>();
        if (widget == null) {
            widget = this.gameObject.AddComponent<UIWidget>();
        }

        if (widget != null) {
            widget.Invalidate(true);
        }
	}

    private void OnGetReward(HKWelfareData _vo)
    {
        HKRequestManager.getInstance().ReqGetActivityReward(_vo.id);
    }
}
