/*
 * Shows one skill slot: icon and name from HKMercenSpellManager, level text when learned, and a
 * lock when not.
 */
using UnityEngine;

/// <summary>
/// 一个佣兵技能格: 图标, 等级, 未学会时加锁
/// </summary>
public class HKMercenSkillItem : MonoBehaviour
{
    public UISprite m_iconSprite;
    public UILabel m_levelLabel;
    public UILabel m_nameLabel;
    public GameObject m_lockObject;

    public int spellId;
    public int spellLevel;

    /// <summary>
    /// _isLearned: 已学会(显示等级); _showName: 显示技能名
    /// </summary>
    public void SetData(int _spellId, int _level, bool _isLearned, bool _showName)
    {
        spellId = _spellId;
        spellLevel = _level;
        HKMercenSpellModel model = HKSingletonMonoBehaviour<HKMercenSpellManager>.GetInstance().GetMercenSpellModel(_spellId);
        // When there is no model for the id, the icon and name keep whatever the slot showed
        // before.
        if (model != null)
        {
            HKIconManager.SetImage(m_iconSprite, HKAtlasDefine.SKILL_ICON, model.icon);
            m_nameLabel.text = model.skill_name_i18n;
        }
        m_nameLabel.gameObject.SetActive(_showName);
        // The level text and the lock never show together.
        m_levelLabel.text = _isLearned ? "Lv." + _level : string.Empty;
        m_lockObject.SetActive(!_isLearned);
    }
}
