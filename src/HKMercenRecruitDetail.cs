/*
 * Fills one recruited mercenary's icon, grade-coloured name with level, and stats with element.
 * Nothing changes when the data or its model is null.
 */
using UnityEngine;

/// <summary>
/// 招募到的单个佣兵详情
/// </summary>
public class HKMercenRecruitDetail : MonoBehaviour
{
    public UISprite sprite_Close;
    public UISprite m_iconSprite;
    public UILabel m_nameLabel;
    public UILabel m_attrLabel;

    public void SetData(HKMercenBaseData _data)
    {
        if (_data == null || _data.model == null)
        {
            return;
        }
        HKIconManager.SetImage(m_iconSprite, HKAtlasDefine.MERCEN_ICON, _data.model.icon);
        // The grade colour wraps only the name; [-] ends it before the level.
        m_nameLabel.text = string.Format("[{0}]{1}[-] Lv.{2}", HKItemDefine.getGradeFontColor_Str((byte)_data.model.grade), _data.model.m_name_i18n, _data.level);
        m_attrLabel.text = string.Format("HP {0}\nATK {1}\nDEF {2}\n{3}", _data.hp, _data.attack, _data.defense, CommonTools.GetMercenElement(_data));
    }
}
