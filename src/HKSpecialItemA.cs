/*
 * Dedicated view for one welfare entry. Its state comes from isComplete, Progress and value:
 * ended, claimable, nothing deposited, or counting down with a HKSimpleTimer on timeLabel. Rewards
 * come only from the -1 key of local_add_goods and are laid into a pooled UITable. Clicking the
 * view hands vo to onGetReward. When time runs out, the timer callbacks switch the state label to
 * the claim text and enable the attached UIButton.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HKSpecialItemA : MonoBehaviour {
	public UILabel nameLabel;
	public UILabel timeLabel;
	public UILabel descLabel;

	public UILabel stateLabel;
	
	public GameObject itemPrefab;
	public UITable item_grid;

    public List<HKRewardItem> cacheItemList = new List<HKRewardItem>();

	public delegate void OnGetRewardDelegate(HKWelfareData _item);
	public OnGetRewardDelegate onGetReward;

	public HKWelfareData vo;


	private List<UISprite> spList;

	public void SetData(HKWelfareData data)
	{
		this.vo = data;
		// The UIWidget on this object is enabled again on every fill.
		transform.GetComponent<UIWidget>().enabled = true;
		descLabel.text = vo.content_desc;
		Dictionary<int, List<KeyValuePair<int,int>>> local_add_goods_dic = vo.local_add_goods;
		ArrayList itemList = new ArrayList ();
		List<KeyValuePair<int,int>> list;
		// Only the shared -1 list is read here; occupation lists are not consulted.
		if (local_add_goods_dic.TryGetValue (-1, out list)) {
			foreach(KeyValuePair<int,int> con in list){
				itemList.Add(new KeyValuePair<int,int>(con.Key,con.Value));
			}
		}

		// Checks run in order, so completion wins. Progress at or above value means claimable,
		// Progress of zero or less means nothing deposited, and only a value strictly between them
		// starts the countdown.
		if (vo.isComplete) {
			stateLabel.gameObject.SetActive(true);
			timeLabel.gameObject.SetActive (false);
			stateLabel.color = new Color((float)103/255, (float)8/255, (float)30/255);
			stateLabel.text = Res2DStringUtil.GetText ("ui_channel_end");
		}else if (vo.Progress >= vo.value) {
            // time 0 picks a localized text, and any other value picks the entry's show_time.
            nameLabel.text = vo.time == 0 ? Res2DStringUtil.GetText("ui_now_see_get") : vo.show_time;
			stateLabel.text = Res2DStringUtil.GetText ("ui_get");
			stateLabel.gameObject.SetActive(true);
			timeLabel.gameObject.SetActive (false);
		} else if (vo.Progress <= 0) {
            nameLabel.text = vo.time == 0 ? Res2DStringUtil.GetText("ui_now_see_get") : vo.show_time;
			stateLabel.gameObject.SetActive (true);
			timeLabel.gameObject.SetActive (false);
			stateLabel.color = new Color((float)103/255, (float)8/255, (float)30/255);
			stateLabel.text = Res2DStringUtil.GetText ("ui_no_deposit");
		} 
		else if (vo.Progress < vo.value) {
			// Uses the same sum as the list rows: value minus Progress minus the local seconds
			// since timeMark.
			var leftSeconds = vo.value - (vo.Progress + Time.time - vo.timeMark);// 减去服务器运行时
			stateLabel.gameObject.SetActive(false);
			timeLabel.gameObject.SetActive(true);
			timeLabel.color = new Color((float)103/255, (float)8/255, (float)30/255);
			// The timer component already on the label is reused, so repeated SetData calls
			// keep a single timer on the label.
			HKSimpleTimer ticks = timeLabel.gameObject.GetComponent<HKSimpleTimer>();
			if (ticks == null) {
				ticks = timeLabel.gameObject.AddComponent<HKSimpleTimer>();
			}
			ticks.label = timeLabel;
			ticks.onTimeOut = OnTimeOut;
			ticks.onTimeUpdate = OnTimeUpdate;
			ticks.Begin(leftSeconds, true, 0d);
		}

		// The black tint is applied to views already in the pool, before CreateRewardList runs.
		if (vo.isComplete) {
			for (int i=0;i< cacheItemList.Count;i++) {
				cacheItemList[i].qualitySp1.color = UnityEngine.Color.black;
				cacheItemList[i].m_iconSprite.color = Color.black;
			}
		}
		CreateRewardList (itemList);
	}
    
	/// <summary>
	/// Pools views the same way as the list rows: reuse by index, new views named Reward_i under
	/// item_grid, surplus hidden. The table is then repositioned and a UIWidget on this object is
	/// invalidated.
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
		item_grid.Reposition ();

        UIWidget widget = this.gameObject.GetComponent<UIWidget>();
        if (widget == null) {
            widget = this.gameObject.AddComponent<UIWidget>();
        }

        if (widget != null) {
            widget.Invalidate(true);
        }
	}

	/// <summary>
	/// NGUI's OnClick message on this object's collider serves as the claim click.
	/// </summary>
	void OnClick()
	{
		if (onGetReward != null) {
			onGetReward (vo);
		}
	}
	
    private void OnTimeOut(double _time)
    {
        // Once the entry is complete nothing changes. Otherwise the claim text appears in the
        // highlight colour and this object's UIButton is enabled.
        if ( !vo.isComplete ) {
            timeLabel.gameObject.SetActive(false);
            stateLabel.gameObject.SetActive(true);
            stateLabel.color = new Color((float)216 / 255, (float)135 / 255, (float)21 / 255);
            stateLabel.text = Res2DStringUtil.GetText("ui_get");
            UIButton button = GetComponent<UIButton>();
            button.isEnabled = true;
            button.btnColor = Color.white;

            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckActivityShowTip();
        }
    }

    private void OnTimeUpdate(double _time)
    {
        if (vo.isComplete) {
            timeLabel.gameObject.SetActive(false);
            stateLabel.gameObject.SetActive(true);
            UIButton button = GetComponent<UIButton>();
            button.btnColor = Color.black;
        } else {
            // The entry is claimable when value minus Progress falls below _time. For example,
            // value 600, Progress 100 and _time 550 give -50, which shows the claim state, while
            // _time 450 gives 50 and keeps the countdown.
            if (vo.value - vo.Progress - _time < 0) { // 丢输了累计的时间，按开启的时间算，避免秒杀请求充值回调的延迟
                timeLabel.gameObject.SetActive(false);
                stateLabel.gameObject.SetActive(true);
                stateLabel.color = new Color((float)216 / 255, (float)135 / 255, (float)21 / 255);
                stateLabel.text = Res2DStringUtil.GetText("ui_get");
                UIButton button = GetComponent<UIButton>();
                button.isEnabled = true;
                button.btnColor = Color.white;
            } else {
                timeLabel.gameObject.SetActive(true);
                stateLabel.gameObject.SetActive(false);
                UIButton button = GetComponent<UIButton>();
                button.btnColor = Color.white;
            }

            // A tick at or below zero also refreshes the manager's data and the city tip.
            if (_time <= 0) {
                HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().RefreshData();
                HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckActivityShowTip();
            }
        }
    }
}
