/*
 * Renders one welfare entry row. SetData fills the name, reward icons, state text, countdown or
 * claim button from an HKWelfareData, and a click on the claim button hands that same data to
 * whoever set onGetReward. Reward pairs come from vo.local_add_goods, first under key -1 and then
 * under the hero's occupation; outside style 1, add_gold and add_diamond follow them.
 * CreateRewardList reuses pooled HKRewardItem views by index, grows the pool when needed and hides
 * the surplus. For style 3, a HKSimpleTimer on the time label counts down, and its callbacks
 * reveal the button and ask the managers to refresh.
 */
using UnityEngine;
using System.Collections.Generic;
using System.Linq;
using Data;

public class HKActivityItem : MonoBehaviour {

	public UILabel nameLabel;
	public UIButton getBtn;
	public UILabel stateLabel;
	public UILabel timeLabel;

    public UITexture pic;

	public UIGrid grid;
	public GameObject taskRewardItemPrefab;
	/// <summary>
	/// Reward views pooled by position. The pool only grows: views beyond the current reward count
	/// are hidden, not destroyed.
	/// </summary>
	public List<HKRewardItem> cacheItemList = new List<HKRewardItem>();
	private List<UISprite> spList;
    /// <summary>
    /// Countdown component added to timeLabel's object the first time a style 3 entry needs it,
    /// then kept across SetData calls so the same timer is reused.
    /// </summary>
    private HKSimpleTimer ticks;

    public delegate void OnGetRewardDelegate(HKWelfareData _item);
	/// <summary>
	/// Set by the owning window and invoked with vo when getBtn is clicked.
	/// </summary>
	public OnGetRewardDelegate onGetReward;

	public HKWelfareData vo;
	
	// Use this for initialization
	void Awake () {
		// Registered once in Awake, so getBtn must already be assigned when the component wakes.
		EventDelegate.Add(getBtn.onClick, OnBtnClick);
	}
	private void OnBtnClick()
	{
		// UIButton.current is the button that raised the click. Clicks from any other button are
		// ignored, and nothing happens when no listener is set.
		UIButton btn = UIButton.current;
		if (btn == getBtn && onGetReward != null) {
			onGetReward (vo);
		}
	}

    // --------------
    // API
    // --------------
    public void SetData(HKWelfareData taskViewData) {
        // An earlier call may have left the timer running with callbacks bound to the old vo.
        // Disabling and unhooking it stops a stale countdown from reshowing the button on this
        // reused row.
        if (ticks != null) {
            ticks.enabled = false;
            ticks.onTimeOut = null;
            ticks.onTimeUpdate = null;
        }

        this.vo = taskViewData;
        // All three widgets start hidden, and each branch below turns on only what its state
        // needs.
        timeLabel.gameObject.SetActive (false);
        getBtn.gameObject.SetActive (false);
        stateLabel.gameObject.SetActive (false);

        nameLabel.text = "[c7e8ef]"+vo.content_desc;

        Dictionary<int, List<KeyValuePair<int, int>>> local_add_goods_dic = vo.local_add_goods;
        List<KeyValuePair<int, int>> itemList = new List<KeyValuePair<int, int>>();
        {
            List<KeyValuePair<int, int>> list;
            int occupType = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
            // Key -1 holds rewards for every occupation, so it is read first, then the hero's own
            // occupation list. For example, -1 → [(10,1)] and 2 → [(20,5)] give [(10,1),(20,5)]
            // for an occupation-2 hero.
            int[] occups = { -1, occupType };
            foreach (int occupNum in occups) {
                if (local_add_goods_dic.TryGetValue(occupNum, out list)) {
                    foreach (KeyValuePair<int, int> con in list) {
                        itemList.Add(new KeyValuePair<int, int>(con.Key, con.Value));
                    }
                }
            }
        }
        // Style 1 shows no reward icons: every pooled reward view is hidden, and only the state or
        // button, the show_time text and the pic2 texture are shown.
        if (vo.style == 1) {
            for (int i = 0; i < cacheItemList.Count; i++) {
                cacheItemList [i].gameObject.SetActive (false);
            }
            // When the goal is not yet reached or the entry is already claimed, a state text
            // replaces the button, and isComplete picks which text it shows.
            if (vo.Progress < vo.value || vo.isComplete) {
                getBtn.gameObject.SetActive (false);
                stateLabel.gameObject.SetActive (true);
                stateLabel.color = new Color ((float)126/255, (float)173/255, (float)184/255);
                stateLabel.text = vo.isComplete == true? "Received" : "Receive";
                nameLabel.text = vo.show_time;
            } else {
                getBtn.gameObject.SetActive (true);
                nameLabel.text = vo.show_time;
            }
            pic.mainTexture = HKResLoad.GetInstance().Load(vo.pic2,false, AssetBundleType.Texture, "HKAtlas/UITexture_4", false) as Texture;
        } else {
            // Non-zero amounts are appended after the goods under keys 102 and 104, so they appear
            // last in the grid.
            if (vo.add_gold != 0) {
                itemList.Add (new KeyValuePair<int, int> (102, vo.add_gold));
            }
            if (vo.add_diamond != 0) {
                itemList.Add (new KeyValuePair<int, int> (104, vo.add_diamond));
            }

            CreateRewardList (itemList);
            if (!vo.isComplete) {
                if (vo.style == 3) {
                    // Time left is value minus the elapsed total, where elapsed is Progress plus
                    // the local seconds since timeMark. For example, value 600, Progress 100 and
                    // 50 s since timeMark give 450.
                    var leftSeconds = vo.value - (vo.Progress + Time.time - vo.timeMark); // 减去服务器运行时
                    // A remainder of zero or less means the wait is over, so the button shows at
                    // once and no timer starts.
                    if (!vo.isComplete && leftSeconds > 0) {
						timeLabel.gameObject.SetActive(true);
                        if (ticks == null) {
                            ticks = timeLabel.gameObject.AddComponent<HKSimpleTimer>();
                        }

						timeLabel.color = new Color ((float)103/255, (float)8/255, (float)30/255);
                        ticks.label = timeLabel;
                        // The callbacks are assigned again on every start because the reset at the
                        // top of SetData clears them.
                        ticks.onTimeOut = OnTimeOut;
                        ticks.onTimeUpdate = OnTimeUpdate;
                        ticks.Begin(leftSeconds, true, 0d);
                    } else {
                        getBtn.gameObject.SetActive(true);
                    }
                } else {
                    // Styles other than 1 and 3 compare Progress with value directly.
                    if (vo.Progress >= vo.value) {
                        getBtn.gameObject.SetActive(true);
                    } else {
                        stateLabel.gameObject.SetActive(true);
						stateLabel.color = new Color ((float)103/255, (float)8/255, (float)30/255);
						stateLabel.text = "Uncomplete";
                    }
                }
            } else {
                stateLabel.color = new Color ((float)126/255, (float)173/255, (float)184/255);
				stateLabel.gameObject.SetActive(true);
                stateLabel.text = "Completed";
            }
        }

        // Claimed entries tint the reward icons black and all others restore white. This matters
        // because pooled views keep the tint from their last use.
        Color color = vo.isComplete ? Color.black : Color.white;

        for (int i = 0; i < cacheItemList.Count; i++) {
          	cacheItemList [i].qualitySp1.color = color;
			cacheItemList [i].m_iconSprite.color = color;
        }
    }
    
	/// <summary>
	/// Binds each (key, count) pair to the reward view at the same index and instantiates a prefab
	/// under grid when the pool is short. For example, 3 pairs with 5 pooled views fill views 0–2
	/// and hide views 3–4. The grid is then repositioned, and a UIWidget on this object, added if
	/// absent, is invalidated so NGUI recomputes the row.
	/// </summary>
	public void CreateRewardList(List<KeyValuePair<int, int>> _itemListData)
	{
		for (int j = 0; j < _itemListData.Count; j++) {
			var item = _itemListData [j];
				
			HKRewardItem rewardItem;

			if (j < cacheItemList.Count) {
				rewardItem = cacheItemList [j];
			} else {
				GameObject viewGo = Instantiate (taskRewardItemPrefab) as GameObject;
                viewGo.transform.parent = grid.transform;
                viewGo.transform.localPosition = Vector3.zero;
                viewGo.transform.localScale = Vector3.one;
                viewGo.name = j + string.Empty;
				rewardItem = viewGo.GetComponent<HKRewardItem>();
				cacheItemList.Add (rewardItem);
			}
			rewardItem.SetShowInfo(item.Key, item.Value, false, true, true);
			rewardItem.gameObject.SetActive(true);				
		}
		if (_itemListData.Count < cacheItemList.Count) {
			for (int j = _itemListData.Count; j < cacheItemList.Count; j++) {
				cacheItemList [j].gameObject.SetActive(false);			
			}
		}
		grid.Reposition ();

        UIWidget widget = this.gameObject.GetComponent<UIWidget>();
        if (widget == null) {
            widget = this.gameObject.AddComponent<UIWidget>();
        }
        if (widget != null) {
            widget.Invalidate(true);
        }
	}

    /// <summary>
    /// When the timer ends, the countdown is hidden, claiming is allowed, and the city main manager
    /// rechecks its activity tip.
    /// </summary>
    private void OnTimeOut(double _time) {
        timeLabel.gameObject.SetActive(false);
        getBtn.gameObject.SetActive(true);

        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckActivityShowTip();
    }

    private void OnTimeUpdate(double _time) {
        // A tick that reaches zero gets the same handling as a timeout, and also asks the activity
        // data manager to refresh.
        if (_time <= 0) {
            timeLabel.gameObject.SetActive(false);
            getBtn.gameObject.SetActive(true);
            HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().RefreshData();

            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().CheckActivityShowTip();
        }
    }
}
