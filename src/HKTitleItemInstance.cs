/*
 * Detail panel for one title: name, icon, remaining time, unlock condition with progress, property
 * bonuses, and buttons that toggle the title's attribute and display. SetData looks up the title
 * model and the player's unit for it, fills the widgets, rebuilds the property rows from a
 * template, then calls RefreshSetButton. Each button handler passes m_id and whether it differs
 * from the currently active id, so one click enables or disables. Clicking the background only
 * deactivates the panel.
 */
using System.Collections.Generic;

public class HKTitleItemInstance : UnityEngine.MonoBehaviour
{
	public HKUIKeyValueUnit m_topTitle;

	public HKUIKeyValueUnit m_surplusTime;

	public HKUIKeyValueUnit m_conditions;

	public HKUIKeyValueUnit m_propertyUnitPre;

	public HKUIKeyValueUnit m_noGetTitle;

	public UIButton m_showTitleButton;

	public UIButton m_setAttributeButton;

	public UIButton m_backGround;

	public UILabel m_titleNameLabel;

	public UIGrid m_grid;

	/// <summary>
	/// Kept between calls so SetData with no argument redraws the same title.
	/// </summary>
	private int m_id;

	private void Start()
	{
		EventDelegate.Add(this.m_setAttributeButton.onClick, new EventDelegate.Callback(this.SetAttribute));
		EventDelegate.Add(this.m_showTitleButton.onClick, new EventDelegate.Callback(this.ShowTittle));
		EventDelegate.Add(this.m_backGround.onClick, new EventDelegate.Callback(this.CloseLayer));
	}

	public void SetData(int _titleId = 0)
	{
		// A 0 argument keeps the previous m_id.
		if (_titleId != 0)
		{
			this.m_id = _titleId;
		}
		TitleModel titleModelById = HKSingletonMonoBehaviour<HKTitleDataManager>.GetInstance().GetTitleModelById(this.m_id);
		// An unknown id returns before the panel is activated, leaving every widget as it was.
		if (titleModelById == null)
		{
			return;
		}
		base.gameObject.SetActive(true);
		HKTitleSystemDefine.TitleUnit unit = HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data.getUnit(this.m_id);
		this.m_topTitle.SetData(titleModelById.title_name_i18n, string.Empty, titleModelById.title_icon);
		this.m_titleNameLabel.text = titleModelById.title_name_i18n;
		this.m_surplusTime.SetValue(unit.SurPlusTime);
		// The timer icon is shown only when the model's valid_time is above 0.
		this.m_surplusTime.Icon.enabled = (unit.model.valid_time > 0);
		this.m_noGetTitle.gameObject.SetActive(!unit.IsGet);
		// Owned titles, or a CurrentProc of -1, show the plain description. Otherwise progress is
		// appended: a description "Win" at 2 of 5 becomes "Win(2/5)" with a coloured slash.
		if (unit.IsGet || unit.CurrentProc == -1)
		{
			this.m_conditions.SetValue(unit.model.title_desc_i18n);
		}
		else
		{
			this.m_conditions.SetValue(string.Concat(new object[]
			{
				titleModelById.title_desc_i18n,
				"(",
				unit.CurrentProc,
				"[2FDCD6]/[-]",
				unit.MaxProc,
				")"
			}));
		}
		// Old property rows are destroyed first so repeated SetData calls do not stack rows.
		HKFindTools.DestoryAllChildren(this.m_grid.transform);
		UnityEngine.GameObject gameObject = null;
		HKUIKeyValueUnit hKUIKeyValueUnit = null;
		HKPropertyType hKPropertyType = null;
		foreach (KeyValuePair<int, int> current in titleModelById.PropertiesDict)
		{
			hKPropertyType = HKSpritePropertyDefine.GetPropertyType(current.Key);
			// Property ids with no defined type are logged and skipped.
			if (hKPropertyType == null)
			{
				HKDebug.Error("未定义属性ID：" + current.Key + "。看见联系阿明", "HKDEBUG");
			}
			else
			{
				gameObject = NGUITools.AddChild(this.m_grid.gameObject, this.m_propertyUnitPre.gameObject);
				hKUIKeyValueUnit = gameObject.GetComponent<HKUIKeyValueUnit>();
				// Each row shows the property's key name and its value with a plus sign, so 50
				// becomes +50.
				hKUIKeyValueUnit.SetData(hKPropertyType.keyname, "+" + current.Value.ToString());
				gameObject.SetActive(true);
			}
		}
		// repositionNow asks the grid to lay out the new rows on its next update.
		this.m_grid.repositionNow = true;
		this.RefreshSetButton(this.m_id);
	}

	public void RefreshSetButton(int _id)
	{
		HKTitleSystemDefine.TitleUnit unit = HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data.getUnit(_id);
		// Both buttons are shown only for owned titles, and their labels are set only then.
		this.m_showTitleButton.gameObject.SetActive(unit.IsGet);
		this.m_setAttributeButton.gameObject.SetActive(unit.IsGet);
		if (unit.IsGet)
		{
			if (unit.id == HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data.CurrentPropertyID)
			{
				this.m_setAttributeButton.GetComponentInChildren<UILabel>().text = "Disable attribute";
			}
			else
			{
				this.m_setAttributeButton.GetComponentInChildren<UILabel>().text = "enable attribute";
			}
			if (unit.id == HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data.CurrentShowTitleID)
			{
				this.m_showTitleButton.GetComponentInChildren<UILabel>().text = "Disable display";
			}
			else
			{
				this.m_showTitleButton.GetComponentInChildren<UILabel>().text = "enable display";
			}
		}
	}

	public void SetAttribute()
	{
		// The flag is true when this title is not the current property title, which requests
		// enabling; otherwise it requests disabling, matching the button label.
		HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().OnSettingPropertyTitle(this.m_id, this.m_id != HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data.CurrentPropertyID);
	}

	public void ShowTittle()
	{
		HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().OnSettingShowTitle(this.m_id, this.m_id != HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data.CurrentShowTitleID);
	}

	private void CloseLayer()
	{
		base.gameObject.SetActive(false);
	}
}
