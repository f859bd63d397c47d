/*
 * Resource download window. On opening, it labels the start/pause button from
 * TheadDownload.IsStop, and while open it refreshes the content text once a second with the
 * remaining download size. Cancel, Ok and Stop share one handler, and only Ok toggles downloading.
 * Every press, like a click on the background mask, closes the window.
 */
using UnityEngine;
using System.Collections.Generic;
using DG.Tweening;

public class HKDownloadResourceWindow : HKUIWindowBase
{
	public UILabel mainTitle;
	public UILabel mainContent;
	public UIGrid grid;
	public GameObject rewardItemPrefab;
	public UIButton CancelBtn;
	public UIButton OkBtn;
	public UIButton StopBtn;
	
	public UILabel OkLable;
	
	public GameObject bgMask;
	
	public List<HKRewardItem> cacheItemList = new List<HKRewardItem>();
	
	/// <summary>
	/// Starts below zero so the first Update refreshes the text at once instead of after a second.
	/// </summary>
	private float timer=-1;
	
	void Awake()
	{
		UIEventListener.Get(bgMask.gameObject).onClick += OnMaskBgClick;
		EventDelegate.Add(CancelBtn.onClick, OkBtnClick);
		EventDelegate.Add(OkBtn.onClick, OkBtnClick);
		EventDelegate.Add(StopBtn.onClick, OkBtnClick);
	}
	
	public override void OnOpen()
	{
		base.OnOpen();
		mainTitle.text = HKI18NDefine.TheadDownloadTitle;
		if(TheadDownload.IsStop)
		{
			OkLable.text = HKI18NDefine.TheadDownloadStart;
		}else{
			OkLable.text = HKI18NDefine.TheadDownloadPause;
		}
		HKRequestManager.getInstance().ReqActivitySingleTabData(50);
	}
	
	void Update()
	{
		timer -= Time.deltaTime;
		if( timer <= 0 )
		{
			// The countdown subtracts Time.deltaTime, so the one-second refresh follows scaled
			// game time.
			timer = 1;
			int downloadSize = HKSingletonMonoBehaviour<TheadDownload>.GetInstance().GetDownloadSize(1);
			if(downloadSize <=0)
			{
				mainContent.text = HKI18NDefine.TheadDownloadInfoOK;
			}else{
				mainContent.text = HKI18NDefine.TDInfoText + HKSingletonMonoBehaviour<TheadDownload>.GetInstance().curMaxCount + HKI18NDefine.TDInfoText2 + HKResCheckManager.CountSize(HKSingletonMonoBehaviour<TheadDownload>.GetInstance().GetDownloadSize(1)) + HKI18NDefine.TDInfoText3;
			}
		}
	}
	
	//更新界面信息
	public override void OnUpdateInfo()
	{
		
	}
	
	public void OnUpdateContentInfo( string _text)
	{
		mainContent.text = _text;
	}
	
	private void OnMaskBgClick( GameObject go )
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.DownloadResourceWindow, true);
	}
	
	void OkBtnClick()
	{
		UIButton btn = UIButton.current;
		if( btn == OkBtn)
		{
			// Resuming clears IsStop before calling Init on the download singleton; pausing only
			// sets the flag.
			if(TheadDownload.IsStop)
			{
				TheadDownload.IsStop = false;
				HKSingletonMonoBehaviour<TheadDownload>.GetInstance().Init();
				OkLable.text="暂  停";
			}else{
				TheadDownload.IsStop = true;
				OkLable.text="开启下载";
			}
		
		}
		
		// Runs for all three buttons. OnMaskBgClick does not use its argument, so null is passed.
		OnMaskBgClick(null);
		
	}
	
	public void SetData( HKWelfareData vo )
	{
		
		
	}

	public void CreateRewardList( List<KeyValuePair<int, int>> _itemListData )
	{
		// Destroys the grid's children, builds a fresh item for each entry named by its index, and
		// then lays the grid out at once.
		HKFindTools.DestoryAllChildren(grid.transform);
		for (int i = 0; i < _itemListData.Count; i++)
		{
			var itemData = _itemListData[i];
			var item = Instantiate(rewardItemPrefab) as GameObject;
			item.transform.parent = grid.transform;
			item.transform.localPosition = Vector3.zero;
			item.transform.localScale = Vector3.one;
			item.name = i + "";
			
			var scriptItem = item.GetComponent<HKRewardItem>();
			scriptItem.SetShowInfo(itemData.Key, itemData.Value, false, true, true);
			scriptItem.gameObject.SetActive(true);
		}

		grid.Reposition();
	}
}
