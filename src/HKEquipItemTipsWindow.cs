/*
 * Tooltip window for an equipment item. setItemData fills the icon, the grade-coloured name, the
 * required level and one line per base property, then scrolls the property list back to the top.
 * GetPropertyControlValue maps a grid row to a scroll value, and SetProgressValue clamps any value
 * into 0..1 before applying it.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装备提示窗口：名字、等级、属性列表(可滚动)
/// </summary>
public class HKEquipItemTipsWindow : HKUIWindowBase
{
    public HKMaterialItem itemShow;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel propertyLabel;
    /// <summary>属性列表，每行一个子物体</summary>
    public UIGrid propertyGrid;
    /// <summary>属性列表的滚动条</summary>
    public UIProgressBar propertyScrollBar;
    public UIButton closeBtn_left;
    public UIButton closeBtn_right;

    private HKItemDataL data;

    void Awake()
    {
        EventDelegate.Add(closeBtn_left.onClick, close);
        EventDelegate.Add(closeBtn_right.onClick, close);
    }

    public void setItemData(HKItemDataL _data)
    {
        data = _data;
        itemShow.SetData(_data);
        nameLabel.text = HKItemDefine.ColoringWidthGradeFontColor_str(_data.itemModel.name_i18n, _data.grade);
        levelLabel.text = "Lv." + _data.itemModel.grade_limit;
        string text = string.Empty;
        if (_data.itemModel.baseProperty != null)
        {
            foreach (HKProperty property in _data.itemModel.baseProperty)
            {
                // Each property adds a line ending in a newline, so the text keeps a trailing
                // newline; no base properties gives an empty label.
                text += HKSpritePropertyDefine.GetPropertyType(property.propertyKey).keyname + " +" + property.strValue + "\n";
            }
        }
        propertyLabel.text = text;
        SetProgressValue(0);
    }

    /// <summary>
    /// 让属性列表中的某一行可见所需的滚动值(0-1)
    /// </summary>
    public float GetPropertyControlValue(Transform _target)
    {
        List<Transform> rows = propertyGrid.GetChildList();
        // 目标可能是行里的子物体，向上找到行
        while (_target != null && !rows.Contains(_target))
        {
            _target = _target.parent;
        }
        int index = _target == null ? 0 : rows.IndexOf(_target);
        // Rows are spread evenly, e.g. with 5 rows, index 2 gives 2/4 = 0.5. A target outside the
        // grid climbs to null and maps to row 0, as does a grid with one row.
        return rows.Count > 1 ? (float)index / (rows.Count - 1) : 0f;
    }

    public void SetProgressValue(float _value)
    {
        // Out-of-range input is clamped, e.g. -0.2 becomes 0 and 1.5 becomes 1.
        propertyScrollBar.value = System.Math.Max(0f, System.Math.Min(1f, _value));
    }
}
