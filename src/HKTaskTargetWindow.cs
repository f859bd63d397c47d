/*
 * Displays a task target popup from data held in HKTaskTargetDataManager: the target description
 * with optional progress, a grid of reward items, and an OK button that either requests the reward
 * or closes the window. SetData runs on each open and rebuilds the reward list from the -1 key
 * first and then the hero's occupation key. Reward item GameObjects are pooled in cacheItemList
 * and reused across opens. ShowRewardItems converts the same list into item data for the get-item
 * window.
 */
using System;
using System.Collections.Generic;

public class HKTaskTargetWindow : HKUIWindowBase
{
	public UIGrid grid;

	public UnityEngine.GameObject rewardItemPrefab;

	public UIButton OkBtn;

	public UnityEngine.GameObject bgMask;

	public UILabel m_taskDes;

	public UILabel title_label;

	/// <summary>
	/// Pool of reward widgets. It grows to the longest list shown and is never shrunk; unused
	/// entries are only deactivated.
	/// </summary>
	public List<HKRewardItem> cacheItemList = new List<HKRewardItem>();

	/// <summary>
	/// Filled by SetData and read by ShowRewardItems, so ShowRewardItems reflects the most recent
	/// SetData.
	/// </summary>
	public List<KeyValuePair<int, int>> m_rewardItemList = new List<KeyValuePair<int, int>>();

	private void Start()
	{
		EventDelegate.Add(this.OkBtn.onClick, new EventDelegate.Callback(this.ButtonClick));
		UIEventListener.Get(this.bgMask).onClick += new UIEventListener.VoidDelegate(this.CloseWindow);
		this.title_label.text = HKI18NDefine.Task_target_win_title;
	}

	public override void OnOpen()
	{
		base.OnOpen();
		this.SetData();
	}

	public void SetData()
	{
		string text = HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance().m_targetDes;
		if (HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance().m_showProgress)
		{
			// A description "Kill" with current 3 and count 5 becomes "Kill(3/5)".
			text += string.Format("({0}/{1})", HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance().m_currentTargetValue, HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance().m_countTargetValue);
		}
		this.m_taskDes.text = text;
		Dictionary<int, List<KeyValuePair<int, int>>> m_addGoods = HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance().m_addGoods;
		this.m_rewardItemList.Clear();
		List<KeyValuePair<int, int>> list;
		int occupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
		// Entries under -1 apply to every occupation and are added before the occupation's own
		// rewards, so they show first in the grid.
		int[] array = new int[]
		{
			-1,
			occupation
		};
		int[] array2 = array;
		for (int i = 0; i < array2.Length; i++)
		{
			int key = array2[i];
			if (m_addGoods.TryGetValue(key, out list))
			{
				foreach (KeyValuePair<int, int> current in list)
				{
					this.m_rewardItemList.Add(new KeyValuePair<int, int>(current.Key, current.Value));
				}
			}
		}
		this.CreateRewardList(this.m_rewardItemList);
		// This only sets the label. ButtonClick rereads m_canGetReward at click time to choose
		// between requesting the reward and closing.
		if (HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance().m_canGetReward)
		{
			this.OkBtn.GetComponentInChildren<UILabel>().text = "Receive";
		}
		else
		{
			this.OkBtn.GetComponentInChildren<UILabel>().text = "Close";
		}
	}

	private void CloseWindow(UnityEngine.GameObject _object)
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Task_TargetWindow, true);
	}

	private void ButtonClick()
	{
		if (HKSingletonMonoBehaviour<HKTaskTargetDataManager>.GetInstance().m_canGetReward)
		{
			HKRequestManager.getInstance().TaskTargetGetReward();
		}
		else
		{
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Task_TargetWindow, true);
		}
	}

	public void CreateRewardList(List<KeyValuePair<int, int>> _itemListData)
	{
		// All pooled items are hidden first so leftovers from a longer earlier list do not stay
		// visible.
		foreach (HKRewardItem current in this.cacheItemList)
		{
			current.gameObject.SetActive(false);
		}
		for (int i = 0; i < _itemListData.Count; i++)
		{
			KeyValuePair<int, int> keyValuePair = _itemListData[i];
			UnityEngine.GameObject gameObject;
			// Slot i reuses pooled item i when one exists; otherwise a new item is instantiated
			// from the prefab and added to the pool.
			if (i < this.cacheItemList.Count)
			{
				gameObject = this.cacheItemList[i].gameObject;
			}
			else
			{
				gameObject = (UnityEngine.Object.Instantiate(this.rewardItemPrefab) as UnityEngine.GameObject);
				this.cacheItemList.Add(gameObject.GetComponent<HKRewardItem>());
			}
			gameObject.transform.parent = this.grid.transform;
			gameObject.transform.localPosition = UnityEngine.Vector3.zero;
			gameObject.transform.localScale = UnityEngine.Vector3.one;
			gameObject.name = i + string.Empty;
			HKRewardItem component = gameObject.GetComponent<HKRewardItem>();
			component.SetShowInfo(keyValuePair.Key, keyValuePair.Value, false, true, true);
			component.gameObject.SetActive(true);
		}
		// Reposition runs after all items are activated so the grid lays out only the visible
		// ones.
		this.grid.Reposition();
	}

	public void ShowRewardItems()
	{
		List<KeyValuePair<int, int>> rewardItemList = this.m_rewardItemList;
		List<HKItemDataL> list = new List<HKItemDataL>();
		for (int i = 0; i < rewardItemList.Count; i++)
		{
			HKItemDataL hKItemDataL = new HKItemDataL();
			KeyValuePair<int, int> keyValuePair = rewardItemList[i];
			HKItemDataBase itemDataById = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(keyValuePair.Key);
			// Reward ids with no item data are logged and left out of the list passed to the
			// get-item window.
			if (itemDataById == null)
			{
				HKDebug.Error("礼包下发了找不到的物品：" + keyValuePair.Key, "HKDEBUG");
			}
			else
			{
				hKItemDataL.itemModel = itemDataById;
				hKItemDataL.itemModelId = keyValuePair.Key;
				hKItemDataL.num = (short)keyValuePair.Value;
				list.Add(hKItemDataL);
			}
		}
		HKGetItemWindow hKGetItemWindow = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow<HKGetItemWindow>(HKUIDefine.WindowType.GetItemWindow, false);
		hKGetItemWindow.SetItems(list);
	}
}
