/*
 * Hosts the benefit or event window chosen by the static winStyle. Init builds a pooled tab list
 * from HKActivityDataManager and selects a tab, and OnOpen requests that tab's data. RefreshData
 * then lays out the right side from GetSingleData. A style 1 entry shows in one of three dedicated
 * views picked by welfare_type. Other styles fill pooled HKActivityItem rows and move the panel,
 * grid, description and background for either the fund layout (style 4) or the regular one. Every
 * claim, from a row or a dedicated view, ends in OnGetReward, which sends a reward request by id.
 */
using UnityEngine;
using System;
using System.Collections.Generic;
using System.Linq;
using Data;

public class HKActivityWindow : HKUIWindowBase {

	public UISprite closeMask;
	public UILabel titleLabel;

	public UIGrid tabGrid;
    public UISlider tabSlider;
	public GameObject tabPrefab;
    /// <summary>
    /// Tab views pooled by index. They are reused across opens and hidden when there are more views
    /// than tabs.
    /// </summary>
    public List<HKActivityTab> cacheTabList;

	public GameObject itemPrefab;

	public UIGrid item_grid;
	public UISlider centerSlider;
	/// <summary>
	/// Row views pooled by index in the same way as the tabs.
	/// </summary>
	public List<HKActivityItem> cacheItemList;

    public UIPanel rightPanel;
	public GameObject fundGo;
	public UIButton fundBuyBtn;
	public UILabel fundInfoLabel;
	public UILabel fundLabel;
	public UILabel fundNumLabel;

	public GameObject rightContainer;
	public UISprite rightListBg;

	public HKActivityItem singleItem;
	public HKSpecialItemA specialItemA;
	public HKSpecialItemB specialItemB;

	public UIButton btnChongZhi;
	public UILabel labLeiJiChongZhi;

	/// <summary>
	/// Static, so all instances share it. It is read at open and close: 1 gives the Benefit title
	/// and 2 the Event title.
	/// </summary>
	public static int winStyle = 1;

	public int layoutStyle = 1;
	public UILabel timeLabel;
	public UILabel descLabel;

    public UITexture pic1;
	public GameObject pic2;
	public UITexture pic3;

	private List<HKActivityData> tabDataList;
    /// <summary>
    /// First entry of the sorted list from the last RefreshData. The layout switches and the
    /// countdown read from it.
    /// </summary>
    private HKWelfareData firstData;
	/// <summary>
	/// The selected tab, or null when there is none.
	/// </summary>
	public HKActivityTab lastTab;

	// Use this for initialization
	void Awake () {


		// Clicking closeMask closes this window through the UI manager.
		UIEventListener.Get (closeMask.gameObject).onClick += OnWinClick;
		// All three dedicated views send claims to the same OnGetReward as the list rows.
		singleItem.onGetReward = OnGetReward;
		specialItemA.onGetReward = OnGetReward;
		specialItemB.onGetReward = OnGetReward;
		EventDelegate.Add (fundBuyBtn.onClick, OnFundBuy);
		EventDelegate.Add (btnChongZhi.onClick, OnChongZhiClick);
	}

	void OnWinClick(GameObject go){
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ActivityWindow, true);
	}

	void OnChongZhiClick(){
		HKRequestManager.getInstance().reqRechargeInfo();
	}

	void OnFundBuy(){
		// Checks run in order. A VIP level below growupFund.vip_lv offers a top-up. Otherwise, too
		// few diamonds also offers a top-up. Otherwise, a confirmation leads to BuyFundConfirm.
		// Accepting a top-up requests recharge info and closes this window.
		if (HKSingletonMonoBehaviour<HKSpriteManager> .GetInstance().Hero.Data.VipLevel < (HKActivityDataManager.GetInstance ().growupFund.vip_lv)){
			HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((isYes, param) =>{
				if(isYes){
					HKRequestManager.getInstance().reqRechargeInfo();
					HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ActivityWindow, true);
				}
			}, 	string.Format("Event Requirement: Player with VIP {0} or above can purchase.\n Proceed to Top Up?", HKActivityDataManager.GetInstance ().growupFund.vip_lv),null,"cancel","confirm", NGUIText.Alignment.Center, false);

			return;
		} 
		if(HKSingletonMonoBehaviour<HKSpriteManager> .GetInstance().Hero.Data.GetAllDiamond() < HKActivityDataManager.GetInstance ().growupFund.diamond){
			HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow((isYes, param) =>{
				if(isYes){
					HKRequestManager.getInstance().reqRechargeInfo();
					HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ActivityWindow, true);
				}
			}, 	"Not enough diamonds, TopUp now?",null,"cancel","confirm", NGUIText.Alignment.Center, false);

			
		} else {
			HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(BuyFundConfirm, string.Format("sure to spend{0}diamonds to buy?", HKActivityDataManager.GetInstance().growupFund.diamond),null,"cancel","confirm", NGUIText.Alignment.Center, false);
		} 
	}

	void BuyFundConfirm(bool isYes, object param){
		if (isYes) {
			// The fund id is narrowed to a byte for the request.
			HKRequestManager.getInstance().ReqBuyGrowupFund((byte)HKActivityDataManager.GetInstance().growupFund.id);
		}
	}

	public override void OnOpen(){
		base.OnOpen ();
		// The old tab is deselected and forgotten before Init, so Init picks the first tab of the
		// fresh list.
		if (lastTab != null) {
			lastTab.SetSelectState (false);
		}
		lastTab = null;
	
		Init ();
		// Init only re-requests a tab that was selected on entry, and OnOpen has just cleared it.
		// So this call is the request that loads the newly chosen tab.
		if (lastTab != null) {
			HKRequestManager.getInstance().ReqActivitySingleTabData(lastTab.vo.welfare_type);			
		}
	}

	public override void OnClose(){
		base.OnClose ();
		// Stops the once-a-second countdown that RefreshData may have started.
		CancelInvoke ("UpdatePassTime");
		if (lastTab != null) {
			lastTab.SetSelectState (false);
		}
		lastTab = null;
		// On close, the manager is asked to show a recommended window: WelfareWindow for style 1,
		// ActivityWindow for style 2.
		if (winStyle == 1) {
			HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance ().ShowRecommendWin(HKUIDefine.WindowType.WelfareWindow);
		} else if (winStyle == 2) {
			HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance ().ShowRecommendWin(HKUIDefine.WindowType.ActivityWindow);
		} 
	}

	public void Init()
	{
		if (winStyle == 1) {
			titleLabel.text = "Benefit";
		} else if (winStyle == 2) {
			titleLabel.text = "Event";
		}
		// Keys are welfare types, and the tab order follows the dictionary's Values order.
		Dictionary<int,HKActivityData> tabs = HKSingletonMonoBehaviour<HKActivityDataManager> .GetInstance () .getActivityListByType (winStyle);
		if (lastTab != null) {
			// A kept selection whose welfare type is gone from the new list is dropped. One that
			// is still present gets its data requested again.
			if (!tabs.ContainsKey ((int)lastTab.vo.welfare_type)) {
				lastTab.SetSelectState (false);
				lastTab = null;
			} else {
				HKRequestManager.getInstance().ReqActivitySingleTabData(lastTab.vo.welfare_type);
			}
		}

        tabDataList = tabs.Values.ToList();
        for (int i = 0; i < tabDataList.Count; i++)
        {
            HKActivityTab tab;
            if (i < cacheTabList.Count)
            {
                tab = cacheTabList[i];
            }
            else
            {
                GameObject viewGo = Instantiate(tabPrefab) as GameObject;
                viewGo.transform.parent = tabGrid.transform;
                viewGo.transform.localPosition = Vector3.zero;
                viewGo.transform.localScale = Vector3.one;
                tab = viewGo.GetComponent<HKActivityTab>();
                cacheTabList.Add(tab);
            }

            tab.onTabClick = this.OnTabClick;
            if (!tab.gameObject.activeSelf)
            {
                tab.gameObject.SetActive(true);
            }
            tab.SetData(tabDataList[i]);
            // With no surviving selection, the first tab becomes the selected one.
            if (lastTab == null)
            {
                lastTab = tab;
            }
        }
        // repositionNow below only flags the grid for a later reposition, so the slider reset
        // waits 0.2 s.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.2f, () => {
            tabSlider.value = 0; 
        });
        if (lastTab != null) {
            lastTab.SetSelectState(true);
        }

        if (tabDataList.Count < cacheTabList.Count)
        {
            for (int i = tabDataList.Count; i < cacheTabList.Count; i++)
            {
                cacheTabList[i].gameObject.SetActive(false);
            }
        }
        tabGrid.repositionNow = true;
		// pic1 is shown only when there are three tabs or fewer.
		pic1.enabled = tabDataList.Count <= 3;

		if (lastTab != null) {
			// The banner texture comes from the selected tab's pic1 resource.
			pic1.mainTexture = HKResLoad.GetInstance().Load(lastTab.vo.pic1,false, AssetBundleType.Texture, "HKAtlas/UITexture_4", false) as Texture;
		}
    }

    public void CheckTip()
    {
        foreach (HKActivityTab tab in cacheTabList)
        {
        }
    }

	private void OnTabClick(HKActivityTab _tab)
	{
		// Clicking the already selected tab sends no new request.
		if (lastTab == _tab) {
			return;
		}

		if (lastTab != null) {
			lastTab.SetSelectState (false);
		}
		lastTab = _tab;
		lastTab.SetSelectState (true);

		if (lastTab != null) {
			HKRequestManager.getInstance().ReqActivitySingleTabData(lastTab.vo.welfare_type);
		}
	}

	// 刷新界面
	public void RefreshData(bool isReAlgin = true)
	{
		// Any running countdown is stopped first; the time_type branch below restarts it if it is
		// needed.
		CancelInvoke ("UpdatePassTime");
		if (lastTab == null) {
			return;
		}
		
		List<HKWelfareData> activity = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().GetSingleData();
		// OrderBy on a bool puts false first, so incomplete entries lead and the first one decides
		// the layout. The sort is stable, so the manager's order holds within each group.
		activity = activity.OrderBy (l => l.isComplete).ToList();
        firstData = activity[0];
		
		// Style 1 hides the list and shows one dedicated view: singleItem for welfare_type 3 or
		// 28, specialItemA for 15, specialItemB for 30. Any other welfare_type leaves all three as
		// they were.
		if (firstData.style==1) {
			rightContainer.SetActive(false);
			pic2.SetActive(false);
			pic3.enabled = true;
			if (firstData.welfare_type == 3 || firstData.welfare_type == 28) {
				specialItemA.gameObject.SetActive(false);
				specialItemB.gameObject.SetActive(false);
				singleItem.gameObject.SetActive(true);
				singleItem.SetData(activity[0]);
			} else if (firstData.welfare_type == 15) {
				singleItem.gameObject.SetActive(false);
				specialItemA.gameObject.SetActive(true);
				specialItemB.gameObject.SetActive(false);
				specialItemA.SetData(activity[0]);
			} else if (firstData.welfare_type == 30) {
				singleItem.gameObject.SetActive(false);
				specialItemB.gameObject.SetActive(true);
				specialItemA.gameObject.SetActive(false);

				specialItemB.SetData (activity[0]);
			}
		} else {
			specialItemA.gameObject.SetActive(false);
			specialItemB.gameObject.SetActive(false);
			singleItem.gameObject.SetActive(false);

			rightContainer.SetActive(true);
			pic2.SetActive(true);
			pic3.enabled = false;
			btnChongZhi.gameObject.SetActive(false);
			labLeiJiChongZhi.gameObject.SetActive(false);

			// Each pooled row gets OnGetReward as its claim handler and its own entry.
			for (int i = 0; i < activity.Count; i++) {
				HKActivityItem item;
				if (i < cacheItemList.Count) {
					item = cacheItemList [i];
				} else {
					GameObject viewGo = Instantiate (itemPrefab) as GameObject;
					viewGo.transform.parent = item_grid.transform;
					viewGo.transform.localPosition = Vector3.zero;
					viewGo.transform.localScale = Vector3.one;
					item = viewGo.GetComponent<HKActivityItem>();
					cacheItemList.Add (item);
				}
				
				item.onGetReward = OnGetReward;
				if (!item.gameObject.activeSelf) {
					item.gameObject.SetActive(true);
				}
				item.SetData (activity[i]);
			}
			
			
			
			if (activity.Count < cacheItemList.Count) {
				for (int i = activity.Count; i < cacheItemList.Count; i++) {
					cacheItemList [i].gameObject.SetActive (false);
				}
			}
			
			// Style 4 lowers the panel and shortens the clip and background heights to 460 and
			// 470, against 607.7 and 626 in the regular layout, which leaves room for fundGo.
			if (firstData.style == 4) {
				fundGo.SetActive (true);
				//层级调整
				rightPanel.transform.localPosition = new Vector3 (rightPanel.transform.localPosition.x, -204, rightPanel.transform.localPosition.z);
				rightPanel.clipOffset = new Vector2 (0, 0);
				rightPanel.baseClipRegion = new Vector4 (0, 0, 1263.4f, 460);
				
				item_grid.transform.localPosition = new Vector3(item_grid.transform.localPosition.x,144.78f,item_grid.transform.localPosition.z);
				GrowupFundVo fundVo = HKSingletonMonoBehaviour<HKActivityDataManager> .GetInstance ().growupFund;
				fundLabel.text = fundVo.buy_desc;
				fundNumLabel.text = fundVo.percentage+string.Empty;
				fundInfoLabel.text = string.Format("player above VIP {0} able to buy.", fundVo.vip_lv);

				descLabel.transform.localPosition = new Vector3(descLabel.transform.localPosition.x,262,descLabel.transform.localPosition.z);
				

				descLabel.text = activity[0].activity_desc;	


				// The buy button's visibility comes from the manager's fund state for the selected
				// tab's welfare type.
				fundBuyBtn.gameObject.SetActive (HKSingletonMonoBehaviour<HKActivityDataManager> .GetInstance ().GetFundBuyState (lastTab.vo.welfare_type));
				rightListBg.width = 1228;
				rightListBg.height = 470;
				rightListBg.transform.localPosition = new Vector3 (rightListBg.transform.localPosition.x, -198, rightListBg.transform.localPosition.z);
			} else {
				fundGo.SetActive (false);
				//层级调整
				rightPanel.transform.localPosition = new Vector3 (rightPanel.transform.localPosition.x, -124.66f, rightPanel.transform.localPosition.z);
				rightPanel.clipOffset = new Vector2 (0, 0);
				rightPanel.baseClipRegion = new Vector4 (0, 0, 1263.4f, 607.7f);
				item_grid.transform.localPosition = new Vector3(item_grid.transform.localPosition.x,220.14f,item_grid.transform.localPosition.z);
				descLabel.transform.localPosition = new Vector3(descLabel.transform.localPosition.x, 304, descLabel.transform.localPosition.z);
				rightListBg.width = 1228;
				rightListBg.height = 626;
				rightListBg.transform.localPosition = new Vector3(rightListBg.transform.localPosition.x,-124.66f,rightListBg.transform.localPosition.z);

				// 充值额度
				if (firstData.style == 10) {
					pic2.SetActive(false);
					descLabel.gameObject.SetActive(true);
					btnChongZhi.gameObject.SetActive(true);
					labLeiJiChongZhi.gameObject.SetActive(true);
					labLeiJiChongZhi.text = HKI18NDefine.Translate_80 + "  " + HKSingletonMonoBehaviour<HKActivityDataManager> .GetInstance ().chongzhi_now.ToString () + "/" + HKSingletonMonoBehaviour<HKActivityDataManager> .GetInstance ().chongzhi_max;	
				} else if (firstData.style == 11) {
					pic2.SetActive(false);
					descLabel.gameObject.SetActive(true);
					btnChongZhi.gameObject.SetActive(true);
					labLeiJiChongZhi.gameObject.SetActive(false);
				}
			}
			
			if (activity.Count > 0 ) {
				// time_type 1 uses the entry's fixed show_time text. Any other value shows a
				// remaining-time text refreshed every second.
				if (firstData.time_type == 1) {
					timeLabel.text = activity[0].show_time;
				} else {
					UpdatePassTime();
					InvokeRepeating("UpdatePassTime", 0.0f, 1.0f);
				}
				// The label shows only when it has text. The countdown text is set once before
				// this check.
				timeLabel.gameObject.SetActive (!string.IsNullOrEmpty (timeLabel.text));
				if (firstData.style == 4) {
					// The fund layout takes its description from growupFund rather than from the
					// entry.
					descLabel.text = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().growupFund.desc;
				} else {
					descLabel.text = activity [0].activity_desc;
				}
				descLabel.gameObject.SetActive (!string.IsNullOrEmpty (descLabel.text));
			}
		}
		// Passing false keeps the current scroll position. The default repositions the grid and
		// scrolls the panel back to its start.
		if (isReAlgin) {
			item_grid.Reposition ();
			rightPanel.GetComponent<UIScrollView> ().ResetPosition ();
		}
	}

	/// <summary>
	/// Remaining seconds are dueDate minus the seconds elapsed since lastTime, rounded up. For
	/// example, dueDate 7300 with 100.2 s elapsed gives 7300 − 101 = 7199, which falls between 3600
	/// and 86400 and shows ceil(7199/3600) = 2 Hour.
	/// </summary>
	void UpdatePassTime() 
	{
        // Without data there is nothing to count, so the repeating call cancels itself.
        if (firstData == null) {
            CancelInvoke("UpdatePassTime");
            return;
        }
		float passTime = Time.time - firstData.lastTime;
		long leftSecond = firstData.dueDate - Mathf.CeilToInt (passTime);

		// Zero still counts as running time; only a negative value shows Expired.
		if (leftSecond >= 0) {
			if (leftSecond < 60) {
				timeLabel.text = "Less than a minute";
			} else if (leftSecond < 3600) {
				timeLabel.text = Mathf.CeilToInt (leftSecond / 60f) + "Minute";
			} else if (leftSecond < 86400) {
				timeLabel.text = Mathf.CeilToInt (leftSecond / 3600f) + "Hour";
			} else {
				timeLabel.text = Mathf.CeilToInt (leftSecond / 86400f) + "Day";
			}
		} else {
			timeLabel.text = "Expired";
		}
	}

    void OnGetReward(HKWelfareData _vo)
    {
        // Claims are sent by entry id only.
        HKRequestManager.getInstance().ReqGetActivityReward( _vo.id );
    }
}
