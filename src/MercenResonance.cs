/*
 * Shows a mercenary's resonance level and experience plus how many of the resonance item the
 * player holds.
 */
using UnityEngine;

/// <summary>
/// 佣兵共鸣培养面板
/// </summary>
public class MercenResonance : MonoBehaviour
{
    public UILabel m_levelLabel;
    public UILabel m_expLabel;
    public UILabel m_itemNumLabel;
    public int m_itemId;            //共鸣消耗道具

    public HKMercenBaseData data;

    public void SetData(HKMercenBaseData _data)
    {
        data = _data;
        if (_data == null)
        {
            // A null mercenary is stored, but all labels keep their previous text.
            return;
        }
        m_levelLabel.text = "[5F7477]Lv.[C6E7EC]" + _data.resonanceServer;
        m_expLabel.text = string.Format("[c7e8ef]{0}[-]", _data.resonanceExpServer);
        SetExpendNum();
    }

    /// <summary>
    /// Callable on its own to refresh only the item count, leaving level and experience untouched.
    /// </summary>
    public void SetExpendNum()
    {
        int num = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(m_itemId);
        m_itemNumLabel.text = string.Format("[7eadb8]{0}[-]", num);
    }
}
