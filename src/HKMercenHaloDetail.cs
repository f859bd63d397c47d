/*
 * Shows one mercenary's halo panel and sends its halo requests. SetData, also reached through
 * SetDataForUpGrade, picks the has-halo or no-halo layout, fills labels and icons, and caches
 * mercenId and currMercenHalo. OnBtnClick reads those cached fields, so SetData must run before
 * any click. Upgrade compares held debris with next_level_debris and either broadcasts a
 * not-enough-item event or sends the request. Get and change both pass through
 * VerifySpecial_GetHalo_Id, and change first asks for confirmation in a dialog whose callback
 * sends the same get-halo request.
 */
using UnityEngine;

public class HKMercenHaloDetail : MonoBehaviour
{
	public UILabel m_LabelName;
	public UILabel m_LabelDesc;
	
	public UILabel m_currentLevel;
	public UILabel m_nextLevel;
	
	public UILabel m_currentLevelDes;
	public UILabel m_nextLevelDes;
	
	public UILabel m_costLabel;
	
	public UISprite spriteUpGradeIcon;
	
	public UIButton m_btnUpGrade;
	public GameObject upgradeGO;
	
	public GameObject m_btnClose;
	
	public GameObject m_ShowByGetSkill;
	public GameObject m_ShowByNoSkill;
	
	public UILabel label_HaloTitle;
	public UILabel label_GetHaloDesc;
	public UILabel m_GetHaloLabel;
	
	public UISprite spriteGetHaloIcon;
	public UIButton m_btnGetHalo;
	public UIButton m_btnChangeHalo;
	
	/// <summary>
	/// The shown halo's halo_id, or 0 when the mercenary has none.
	/// </summary>
	[HideInInspector]
	public int currId;
	
	private int mercenId;
	private HKMercenHalo currMercenHalo;
	
	private void Awake()
	{
		// All three buttons share one handler, which tells them apart through UIButton.current.
		EventDelegate.Add(m_btnUpGrade.onClick, OnBtnClick);
		EventDelegate.Add(m_btnGetHalo.onClick, OnBtnClick);
		EventDelegate.Add(m_btnChangeHalo.onClick, OnBtnClick);
	}

	// Use this for initialization
	void Start ()
	{
	    
	}

	// Update is called once per frame
	void Update ()
	{
	    
	}
	
	
	private void OnBtnClick()
	{
		UIButton obj = UIButton.current;
		
		if(obj == m_btnUpGrade)
		{
			// Held count of this halo's own debris item, compared with next_level_debris below.
			// For example, 3 held against 5 needed broadcasts the item id, 5 and the mercenary
			// window type, then stops without a request.
			int param_IsHas = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(currMercenHalo.halo_debris_id);
			
			if (currMercenHalo.next_level_debris > param_IsHas)
			{
				object[] data = new object[] { currMercenHalo.halo_debris_id, currMercenHalo.next_level_debris, HKUIDefine.WindowType.MercenWindow };
				HKEventSystem.getInstance().broadcastEvent(HKEvent.On_Click_Enough_Item, data);
				
				return;
			}
				
			HKRequestManager.getInstance().MerceHaloUpdate(mercenId);
		}
		else if (obj == m_btnGetHalo)
		{
			int param_index = 0;
			string param_itemName = string.Empty;

			if (VerifySpecial_GetHalo_Id(out param_index, out param_itemName))
			{
				HKRequestManager.getInstance().MercenGetHalo(mercenId, param_index);
			}
		}
		else if (obj == m_btnChangeHalo)
		{
			int param_index = 0;
			string param_itemName = string.Empty;
			
			bool check = VerifySpecial_GetHalo_Id(out param_index, out param_itemName);
			
			if (!check)
			{
				return;
			}
			
			// param_index is handed to the dialog along with callback; callback casts its param
			// back to int and sends it as the index.
			HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(callback, string.Format("Confirm spend[77e8ef]{0}[-]{1}to randomly change current halo to a new[77e8ef]{2}[-]grade halo.", 1, param_itemName, 1), param_index, "cancel", "confirm", NGUIText.Alignment.Center, false);
		}
	}

	/// <summary>
	/// Sends the get-halo request only when the player confirms; param must hold a boxed int, as
	/// the cast below fails on any other type.
	/// </summary>
	public void callback(bool isYes, object param)
	{
		if (isYes)
		{
			HKRequestManager.getInstance().MercenGetHalo(mercenId, (int)param);
		}
	}
	
	/// <summary>
	/// 验证索引为1的道具数量是否足够
	/// </summary>
	/// <returns></returns>
	private bool VerifySpecial_GetHalo_Id(out int _index, out string _itemName)
	{
		// GetIndexByMinNum returns an index for the halo item and reports a count through minNum;
		// a count of 0 or less means the item is missing. The colored name is built in both
		// branches, but the false branch also broadcasts the not-enough-item event with a needed
		// count of 1.
		int minNum;
		_index = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().GetIndexByMinNum(9448, out minNum);
		
		HKItemDataBase item;
		if (minNum <= 0)
		{
			object[] data = new object[] { 9448, 1, HKUIDefine.WindowType.MercenWindow };
			HKEventSystem.getInstance().broadcastEvent(HKEvent.On_Click_Enough_Item, data);
			
			item = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(9448);
			
			_itemName = "[" + HKItemDefine.getGradeFontColor_Stone_Str((byte)item.grade) + "]" + item.name_i18n + "[-]";
			return false;
		}
		
		item = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(9448);
		
		_itemName = "[" + HKItemDefine.getGradeFontColor_Stone_Str((byte)item.grade) + "]" + item.name_i18n + "[-]";
		return true;
	}

	public void SetDataForUpGrade(HKMercenBaseData currData)
	{
		HKAudio.Play("Sound_UI_Fx_SpriteUpgrade");
		// A null result, for example when no halo exists at that id and level, makes SetData show
		// the no-halo layout.
		HKMercenHalo mercenHalo = HKSingletonMonoBehaviour<HKMercenHaloManager>.GetInstance().GetMercenHaloById(currData.haloId, currData.haloLevel);
		SetData(currData.id, mercenHalo, currData);
	}

	public void SetData(int _mercenId, HKMercenHalo mercenHalo, HKMercenBaseData currData)
	{
		mercenId = _mercenId;
		bool hasSkill = mercenHalo != null;
		
		m_ShowByGetSkill.SetActive(hasSkill);
		m_ShowByNoSkill.SetActive(!hasSkill);
		m_btnChangeHalo.gameObject.SetActive(hasSkill);

		SetExpendNum();

		HKUIShowItemFromButton spriteComp = spriteGetHaloIcon.GetComponent<HKUIShowItemFromButton>();
		spriteComp.ItemId = 9448;

		HKItemDataBase item = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(9448);
		HKIconManager.SetImage(spriteGetHaloIcon, HKAtlasDefine.ITEM_ICON, item.icon);

		label_GetHaloDesc.text = string.Format("[5B7276]No halo now, please spend{0}to get a halo randomly.[-]", item.name_i18n);
		label_HaloTitle.text = item.name_i18n;

		if (hasSkill)
		{
			currId = mercenHalo.halo_id;
			currMercenHalo = mercenHalo;

			ShowHaloByHave();
		}
		else
		{
			int param_IsHas = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(9448);
			int param_Num = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().getMercenHaloForNum;
			
			// Tips show on the get button when the held halo items reach getMercenHaloForNum, e.g.
			// 2 held against 1 needed.
			bool isShowTips = param_IsHas >= param_Num ? true : false;
			m_btnGetHalo.GetComponent<HKUIButton>().IsShowTips = isShowTips;

			ShowHaloByNoHave();

			currId = 0;
			currMercenHalo = null;
		}
	}
	
	/// <summary>
	/// 装备光环
	/// </summary>
	private void ShowHaloByHave()
	{
		m_LabelName.text = string.Format("[C6E7EE]{0}[-]", currMercenHalo.halo_name_i18n);
		m_LabelDesc.text = "[5F7379]" + currMercenHalo.halo_des_i18n;
		
		m_currentLevel.text = "[5F7477]Lv.[C6E7EC]" + currMercenHalo.halo_level.ToString();
		
		m_currentLevelDes.text = "[5B7276]" + currMercenHalo.halo_effect_i18n + "[-]";
		
		// Looks up the same halo one level higher; null means the current level is the highest,
		// which hides the upgrade block and the next-level label.
		HKMercenHalo NextHalo = HKSingletonMonoBehaviour<HKMercenHaloManager>.GetInstance().GetMercenHaloById(currId, currMercenHalo.halo_level + 1);
		
		if (NextHalo != null)
		{
			HKUIShowItemFromButton spriteComp = spriteUpGradeIcon.GetComponent<HKUIShowItemFromButton>();
			spriteComp.ItemId = currMercenHalo.halo_debris_id;

			HKItemDataBase item = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(currMercenHalo.halo_debris_id);
			HKIconManager.SetImage(spriteUpGradeIcon, HKAtlasDefine.ITEM_ICON, item.icon);

			SetExpendNum();
			
			upgradeGO.SetActive(true);
			m_nextLevel.gameObject.SetActive(true);

			m_nextLevel.text = "[5F7477]Lv.[C6E7EC]" + NextHalo.halo_level.ToString();
			m_nextLevelDes.text = string.Format("[5B7276]{0}[-]", NextHalo.halo_effect_i18n);
		}
		else
		{
			m_nextLevel.gameObject.SetActive(false);
			upgradeGO.SetActive(false);
			m_nextLevelDes.text = "[5B7276]Next effect: Reached maximum level[-]";
		}
	}

	public void SetExpendNum()
	{
		int param_IsHas = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(9448);
		int param_Num = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().getMercenHaloForNum;
		
		bool isEnough = param_IsHas >= param_Num ? true : false;
		
		// The get-halo line shows a literal 1 against the held count. Its color depends on whether
		// held reaches getMercenHaloForNum: e.g. 0 held against 1 needed gives 1/0 in the
		// shortfall color.
		m_GetHaloLabel.text = string.Format("[{2}]{0}[-][2fdcd6]/[-][C7E8ED]{1}[-]", 1, param_IsHas.ToString(), isEnough ? "C7E8ED" : "FF0000");
		
		if (currMercenHalo != null)
		{
			int param_UpGradeIsHas = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(currMercenHalo.halo_debris_id);
			bool isEnough2 = param_UpGradeIsHas >= currMercenHalo.next_level_debris;
			
			// Cost line shows held debris over next_level_debris; e.g. 3 held and 5 needed gives
			// 3/5 in the shortfall color and turns the upgrade button's tips off.
			m_costLabel.text = string.Format("[{2}]{0}[-][2fdcd6]/[-][C7E8ED]{1}[-]", param_UpGradeIsHas, currMercenHalo.next_level_debris.ToString(), isEnough2 ? "C7E8ED" : "FF0000");
			m_btnUpGrade.GetComponent<HKUIButton>().IsShowTips = isEnough2;
		}
	}
	
	private void ShowHaloByNoHave()
	{
		m_LabelName.text = string.Format("[C6E7EE]Temporary no halo[-]");
	}
}
