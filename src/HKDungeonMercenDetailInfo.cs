/*
 * Fills the selected-mercenary panel: the name colored by grade, and HP, ATK, DEF and power lines;
 * null clears the labels.
 */
using UnityEngine;

/// <summary>
/// 地下城中点选的佣兵信息
/// </summary>
public class HKDungeonMercenDetailInfo : MonoBehaviour
{
    public MercenSimpleItem m_mercenItem;
    public UILabel m_nameLabel;
    public UILabel m_attrLabel;

    public void SetData(HKMercenBaseData _data)
    {
        // The item receives the data even when it is null, before the labels are cleared.
        m_mercenItem.SetData(_data);
        if (_data == null)
        {
            m_nameLabel.text = string.Empty;
            m_attrLabel.text = string.Empty;
            return;
        }
        m_nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)_data.model.grade), _data.model.m_name_i18n);
        m_attrLabel.text = string.Format("HP {0}\nATK {1}\nDEF {2}\nPower {3}", _data.hp, _data.attack, _data.defense, _data.PowerValue);
    }
}
