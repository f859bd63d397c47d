/*
 * Shows one slot that displays either a mercenary or an item from an HKMercenAndItemModel, or a
 * placeholder when it is given null. SetData switches between the data object and the placeholder
 * and shows the grade sprite or the count label depending on the record kind. It then fills the
 * icon, quality frame, coloured name and element sprite, either from the mercenary model or from
 * the item table looked up by id. Clicks are passed to the OnItemClick delegate with this slot as
 * the argument.
 */
using UnityEngine;
using HKRecruityDefine;
/// <summary>
/// 雇佣兵和物品 公用显示
/// </summary>
public class HKMercenAndItemShow : MonoBehaviour {


	/// <summary>
	/// 显示默认
	/// </summary>
	public GameObject showDataGO;
	public UISprite spriteIcon;
	public UISprite m_leftQuality;
	public UILabel nameLabel;
	public UILabel labelNum;
	public UISprite m_SpriteGrade;
	public UISprite m_SpriteElement;
	//是否显示默认
	public GameObject defaultGO;

	//当前显示的数据
	[HideInInspector]
	public HKMercenAndItemModel currData;

	public delegate void OnItemClickDelegate(HKMercenAndItemShow _item);
	public OnItemClickDelegate OnItemClick;

	/// <summary>
	/// 设置显示的数据
	/// </summary>
	public void SetData(HKMercenAndItemModel _data)
	{
		// Null data shows the placeholder, and ShowDefault(true) also clears currData.
		if(_data == null)
		{
			ShowDefault(true);	
			return;
		}
		ShowDefault(false);
		currData = _data;
		IsShow(currData.type);
		if(currData.type == HKMercenAndItemModel.recruityType.mercen)
		{
			SetMercen(currData);
		}
		else if (currData.type == HKMercenAndItemModel.recruityType.item)
		{
			SetItem(currData);
		}
	}
	
	/// <summary>
	/// 雇佣兵显示图标 和信息
	/// </summary>
	private void SetMercen (HKMercenAndItemModel item)
	{
        HKMercenBaseData mercenBaseData = item.mercenBaseData;
		HKMercenModel mercenModel = mercenBaseData.model;

        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON, mercenModel.icon, false);

        string iconName = HKItemDefine.getGradeImg((byte)mercenBaseData.model.grade);
        m_leftQuality.spriteName = iconName;

        // The name is wrapped in NGUI colour markup, with the colour chosen by the mercenary's
        // grade.
        string nameValue = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)mercenModel.grade), mercenModel.m_name_i18n);
        nameLabel.text = nameValue;//兵种 名字
		
        m_SpriteGrade.spriteName = HKItemDefine.GetMercenGradeIcon((byte)mercenModel.grade);
		if(m_SpriteElement != null)
		{
			string elementIcon = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetIconNameByElement(mercenModel.element);
		    HKIconManager.SetImage(m_SpriteElement, HKAtlasDefine.COMMON_ICON, elementIcon, false);
		}
	}
	
	/// <summary>
	/// 道具显示图标 和信息
	/// </summary>
	private void SetItem(HKMercenAndItemModel item)
	{
		// An unknown item id returns here, after the data object is shown and currData is set but
		// before any icon or name is written, so the previous contents stay visible.
		HKItemDataBase model = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(item.itemId);
		if (model == null)
		{
			return;
		}

		this.gameObject.SetActive(true);

        string nameValue = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)model.grade), model.name_i18n);
        nameLabel.text = nameValue;//名字
		if(labelNum!=null)
		{
			// A count of 1 leaves the label empty; a count of 5 shows "5".
			labelNum.text = item.itemNum == 1 ? string.Empty : item.itemNum.ToString();////数量
		}

        // Items of kind 23 take their icon from the mercenary atlas; all other kinds use the item
        // atlas.
        if(model.kind == 23)
        {
            HKIconManager.SetImage(spriteIcon, HKAtlasDefine.MERCEN_ICON, model.icon, false);
        }
        else
        {
            HKIconManager.SetImage(spriteIcon, HKAtlasDefine.ITEM_ICON, model.icon, false);
        }

		string img = HKItemDefine.getGradeImg((byte)model.grade);
        HKIconManager.SetImage(m_leftQuality, HKAtlasDefine.COMMON_ICON, img, false);

		if(m_SpriteElement!=null)
		{
            // For items, the element slot always shows the same fixed sprite from the city atlas.
            HKIconManager.SetImage(m_SpriteElement, HKAtlasDefine.CITY_ICON, "UI_Baby_Card_front_Icon", false);
		}
	}

	
	/// <summary>
	/// 显示或隐藏星级
	/// </summary>
	private void IsShow(HKMercenAndItemModel.recruityType _type)
	{
		// Mercenaries show the grade sprite and hide the count label; items do the reverse.
		bool isShow = HKMercenAndItemModel.recruityType.mercen == _type;
		m_SpriteGrade.gameObject.SetActive(isShow);
		if(labelNum != null)
		{
			labelNum.gameObject.SetActive(!isShow);
		}
	}

	/// <summary>
	/// 显示加号（图片）
	/// </summary>
	public void ShowDefault(bool b=true)
	{
		// Only the true branch clears currData; SetData calls this with false before it assigns
		// new data.
		if(b)
		{
			currData = null;
		}
		showDataGO.SetActive(!b);
		defaultGO.SetActive(b);
	}
	
	/// <summary>
	/// 点击了 组件
	/// </summary>
	private void OnClick()
	{
		// Does nothing when no handler is assigned.
		if(OnItemClick!=null)
		{
			OnItemClick(this);
		}
	}
}
