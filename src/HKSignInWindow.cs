/*
 * Drives the monthly sign-in window: a grid of daily items rebuilt on each open, a progress bar
 * with phase reward chests placed along it, and click handlers that send sign-in requests or show
 * reward details. All counts come from HKSignInDataManager (days, day, signinDayList,
 * SigninRewardList), and phase models come from HKSigninManager for the current month. OnOpen
 * builds everything through SetData, which ends in SetPhaseData, and ChangeSigninItemState
 * refreshes the view after one model is signed. While a chest claim effect plays, the emission
 * flag blocks chest clicks. OnOpen adds a JoyPanel ban that both close paths remove.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

public class HKSignInWindow : HKUIWindowBase
{
	public UIButton closeBtn;

	public GameObject closeMask;

	public UISlider signinProgress;

	public UILabel endTimeLabel;

	public UILabel phaseLabel;

	public List<HKMaterialItem> phaseRewardList;

	public List<ParticleSystem> backgroundParList;

	public List<ParticleSystem> activeParList;

	public List<UISprite> markList;

	public List<UILabel> labelList;

	public UIGrid item_grid;

	public List<HKSignInItem> cacheList;

	public GameObject signinItemPrefab;

	public Dictionary<int, HKItemDataL> rewardDict;

	public UISprite currDaySp;

	public Transform right;

	public UISlider sliderBar;

	public HKSignInMoreRewardUI moreRewardUI;

	public ParticleSystem par;

	public ParticleSystem signinPar;

	public bool emission = false;
	

	private void Awake()
	{
		// Chest items are wired and their particles hidden by index, so activeParList and
		// backgroundParList need at least as many entries as phaseRewardList.
		EventDelegate.Add(this.closeBtn.onClick, new EventDelegate.Callback(this.OnClose));
		UIEventListener.Get(this.closeMask).onClick += this.OnCloseMaskClick;
		for (int i = 0; i < this.phaseRewardList.Count; i++)
		{
			this.phaseRewardList[i].OnItemClick = new HKMaterialItem.OnItemClickDelegate(this.OnChestItemClick);
			this.activeParList[i].gameObject.SetActive(false);
			this.backgroundParList[i].gameObject.SetActive(false);
		}
	}

	public override void OnOpen()
	{
		base.OnOpen();
		HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().WillShowLayer = false;
		this.SetData();
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
	}

	public void ChangeSigninItemState(Table_SignInModel _model)
	{
		// This is the fraction of the month already signed; for example, 12 signed days of 30
		// gives 0.4. SetPhaseData below sets the same value again.
		this.signinProgress.value = (float)HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().signinDayList.Count / (float)HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().days;
		// A type-1 model is matched to a daily item by id, and that item is redrawn with signinPar
		// moved onto it at its origin and unit scale. Any other type only refreshes the phase
		// chests, with the claim effect enabled.
		if (_model.type == 1)
		{
			for (int i = 0; i < this.cacheList.Count; i++)
			{
				HKSignInItem hKSignInItem = this.cacheList[i];
				if (hKSignInItem.data.signinModel.id == _model.id)
				{
					hKSignInItem.SetData(hKSignInItem.data);
					if (this.signinPar != null)
					{
						this.signinPar.transform.parent = hKSignInItem.transform;
						this.signinPar.transform.localPosition = Vector3.zero;
						this.signinPar.transform.localScale = Vector3.one;
						HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.signinPar, true, false);
					}
					break;
				}
			}
			this.SetPhaseData(false);
		}
		else
		{
			this.SetPhaseData(true);
		}
	}

	public void SetData()
	{
		// currDaySp may still be a child of an old item, so it is moved out before
		// DestroyImmediate removes those items together with their children.
		this.currDaySp.transform.parent = this.item_grid.transform.parent;
		this.currDaySp.gameObject.SetActive(false);
		if (this.cacheList != null)
		{
			while (this.cacheList.Count > 0)
			{
				HKSignInItem item = this.cacheList[0];
				this.cacheList.RemoveAt(0);
				UnityEngine.Object.DestroyImmediate(item.gameObject);
			}
		}
		Dictionary<int, HKSignInData> signInDayDict = HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().SignInDayDict;
		int day = HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().day;
		// One item is built per day key of SignInDayDict, in the dictionary's key enumeration
		// order, and each item is named after its key.
		List<int> list = signInDayDict.Keys.ToList<int>();
		for (int i = 0; i < list.Count; i++)
		{
			HKSignInData hKSignInData = signInDayDict[list[i]];
			GameObject gameObject = UnityEngine.Object.Instantiate(this.signinItemPrefab) as GameObject;
			gameObject.name = list[i].ToString();
			gameObject.transform.parent = this.item_grid.transform;
			gameObject.transform.localPosition = Vector3.zero;
			gameObject.transform.localScale = Vector3.one;
			gameObject.SetActive(true);
			HKSignInItem component = gameObject.GetComponent<HKSignInItem>();
			component.OnItemClick += new HKSignInItem.OnItemClickDelegate(this.OnItemClick);
			component.SetData(hKSignInData);
			this.cacheList.Add(component);
			// The marker for today moves under the matching item at double scale. If no entry has
			// today's day, it stays hidden.
			if (hKSignInData.day == day)
			{
				this.currDaySp.gameObject.SetActive(true);
				this.currDaySp.transform.parent = gameObject.transform;
				this.currDaySp.transform.localPosition = Vector3.zero;
				this.currDaySp.transform.localScale = new Vector3(2f, 2f, 2f);
			}
		}
		this.item_grid.Reposition();
		// This is the number of days left in a fixed 30-day span; day 12 shows 18.
		this.endTimeLabel.text = (30 - day).ToString();
		this.SetPhaseData(false);
		
		int refInt=0;

		// The scroll offset lags three days behind today and never goes below zero; for example,
		// day 2 gives 0 and day 12 gives 9.
		if(day > 3)
		{
			refInt = day - 3;
		}
		else
		{
			refInt = 0;
		}
		// The slider value is applied half a second later. With 30 days, day 12 gives 9 / 25 =
		// 0.36, and the division is done in float because refInt is cast first.
		HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, () => {
			sliderBar.value = (float)refInt / (HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().days - 5);
		});
	}

	public void SetPhaseData(bool _showEffect = false)
	{
		float num = (float)HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().days;
		this.signinProgress.value = (float)HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().signinDayList.Count / num;
		int count = HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().signinDayList.Count;
		List<int> signinRewardList = HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().SigninRewardList;
		List<Table_SignInModel> phaseData = HKSingletonMonoBehaviour<HKSigninManager>.GetInstance().GetPhaseData(HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().month);
		int day = HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().day;
		// Slots at or beyond phaseData.Count are not touched, so they keep whatever visibility
		// they had before.
		for (int i = 0; i < this.phaseRewardList.Count; i++)
		{
			HKMaterialItem hKMaterialItem = this.phaseRewardList[i];
			UISprite uISprite = this.markList[i];
			UILabel uILabel = this.labelList[i];
			if (i < phaseData.Count)
			{
				Table_SignInModel table_SignInModel = phaseData[i];
				uILabel.text = string.Format("{0} Day", table_SignInModel.day + HKItemDefine.GetEnglishNumber(table_SignInModel.day));
				hKMaterialItem.gameObject.SetActive(true);
				uILabel.gameObject.SetActive(true);
				uISprite.gameObject.SetActive(true);
				// A chest's x position is its day's share of the month times the bar background
				// width. For example, day 15 of 30 on a 600-wide bar gives x = 300, and the
				// chest's parent, mark and label all move there.
				float num2 = (float)table_SignInModel.day / num;
				HKItemDataL hKItemDataL = new HKItemDataL();
				// Only the first reward entry whose id resolves is shown. Unknown ids are logged
				// and skipped, and if none resolve the chest gets an empty HKItemDataL.
				foreach (KeyValuePair<int, int> current in table_SignInModel.RewardItemList)
				{
					HKItemDataBase itemDataById = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(current.Key);
					if (itemDataById == null)
					{
						HKDebug.Error("找不到的物品：" + current.Key, "HKDEBUG");
					}
					else
					{
						hKItemDataL.itemModel = itemDataById;
						hKItemDataL.itemModelId = current.Key;
						hKItemDataL.num = (short)current.Value;
						break;
					}
				}
				hKMaterialItem.SetData(hKItemDataL);
				float num3 = this.signinProgress.backgroundWidget.width * num2;
				hKMaterialItem.transform.parent.transform.localPosition = new Vector3(num3, hKMaterialItem.transform.parent.transform.localPosition.y, 0f);
				uISprite.transform.localPosition = new Vector3(num3, uISprite.transform.localPosition.y, 0f);
				uILabel.transform.localPosition = new Vector3(num3, uILabel.transform.localPosition.y, 0f);
				// A chest is in one of three states. Claimed: animation stopped, particles off.
				// Not yet reached, because signed days are fewer than the model's day: also
				// stopped and off. Reachable but unclaimed: animation plays and particles show.
				if (HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().SigninRewardList.Contains(table_SignInModel.id))
				{
					hKMaterialItem.GetComponent<Animation>().Stop();
					// Only when _showEffect is set and the chest is not drawn in black and white
					// does the claim effect play on the chest, and emission then blocks chest
					// clicks for 0.5 s.
					if (_showEffect && !hKMaterialItem.isBlackAndWhite)
					{
						this.emission = true;
						this.par.transform.parent = hKMaterialItem.transform;
						this.par.transform.localPosition = new Vector3(0f, 0f, 0f);
						HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.par, false, false);
						HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.par, true, false);
						HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f, delegate
						{
							this.emission = false;
						});
					}
					this.activeParList[i].gameObject.SetActive(false);
					this.backgroundParList[i].gameObject.SetActive(false);
				}
				else if (table_SignInModel.day > count)
				{
					hKMaterialItem.GetComponent<Animation>().Stop();
					this.activeParList[i].gameObject.SetActive(false);
					this.backgroundParList[i].gameObject.SetActive(false);
				}
				else
				{
					hKMaterialItem.GetComponent<Animation>().Play();
					this.activeParList[i].gameObject.SetActive(true);
					this.backgroundParList[i].gameObject.SetActive(true);
				}
			}
		}
	}

	private void OnItemClick(HKSignInItem _item)
	{
		HKDebug.LogBlue("ItemClick" + _item.data.day, "HKDEBUG");
		// Today's item sends a sign-in request when today is not yet in signinDayList. In every
		// other case the click only shows the model's rewards.
		if (_item.data.day == HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().day)
		{
			if (HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().signinDayList.IndexOf(_item.data.day) == -1)
			{
				HKRequestManager.getInstance().reqDoSign((short)_item.data.signinModel.id);
			}
			else
			{
				Dictionary<int, int> rewardItemList = _item.data.signinModel.RewardItemList;
				// With no reward entries nothing happens. One entry opens the item info window for
				// that item id, and several entries open moreRewardUI with the whole model.
				if (rewardItemList.Count == 0)
				{
					return;
				}
				if (rewardItemList.Count == 1)
				{
					int num = rewardItemList.Keys.ToList<int>()[0];
					GameObject windowGo = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow, false);
					HKUIItemInfomationWindow component = windowGo.GetComponent<HKUIItemInfomationWindow>();
					component.Init(num);
				}
				else
				{
					this.moreRewardUI.SetData(_item.data.signinModel);
				}
			}
		}
		else
		{
			Dictionary<int, int> rewardItemList2 = _item.data.signinModel.RewardItemList;
			if (rewardItemList2.Count == 0)
			{
				return;
			}
			if (rewardItemList2.Count == 1)
			{
				int num2 = rewardItemList2.Keys.ToList<int>()[0];
				GameObject windowGo2 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow, false);
				HKUIItemInfomationWindow component2 = windowGo2.GetComponent<HKUIItemInfomationWindow>();
				component2.Init(num2);
			}
			else
			{
				this.moreRewardUI.SetData(_item.data.signinModel);
			}
		}
	}

	private void OnChestItemClick(HKMaterialItem _item)
	{
		// Clicks are ignored while emission is set by the claim effect in SetPhaseData.
		if (this.emission)
		{
			return;
		}
		HKMaterialItem item = _item;
		List<Table_SignInModel> phaseData = HKSingletonMonoBehaviour<HKSigninManager>.GetInstance().GetPhaseData(HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().month);
		// The chest's index in phaseRewardList selects the phase model with the same index,
		// matching the order SetPhaseData used to fill the slots.
		int num = this.phaseRewardList.IndexOf(item);
		if (num != -1)
		{
			Table_SignInModel table_SignInModel = phaseData[num];
			if (!HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().SigninRewardList.Contains(table_SignInModel.id))
			{
				// An unclaimed chest whose day is not reached yet only shows its item info. Once
				// enough days are signed, the click sends reqDoSign with the phase model id, the
				// same request used for daily items.
				if (HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance().signinDayList.Count < table_SignInModel.day)
				{
					GameObject windowGo = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow, false);
					HKUIItemInfomationWindow component = windowGo.GetComponent<HKUIItemInfomationWindow>();
					component.Init(_item.data.itemModelId);
				}
				else
				{
					HKRequestManager.getInstance().reqDoSign((short)table_SignInModel.id);
				}
			}
			else
			{
				GameObject windowGo2 = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.ItemInfomationWindow, false);
				HKUIItemInfomationWindow component2 = windowGo2.GetComponent<HKUIItemInfomationWindow>();
				component2.Init(_item.data.itemModelId);
				HKDebug.Log("签到奖励已经领取过_" + table_SignInModel.id, "g", "HKDEBUG");
			}
		}
	}

	private void OnChestClick(GameObject go)
	{
	}

	public override void OnClose()
	{
		base.OnClose();
		// Removes the JoyPanel ban added in OnOpen, closes the window, clears emission, and asks
		// HKActivityDataManager for a recommended window for this one.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SignInWindow, true);
		this.emission = false;
		HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().ShowRecommendWin(HKUIDefine.WindowType.SignInWindow);
	}

	private void OnCloseMaskClick(GameObject go)
	{
		// The mask path removes the ban and closes the window directly. Unlike OnClose, it does
		// not run base.OnClose, clear emission or call ShowRecommendWin.
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.SignInWindow, true);
	}
}
