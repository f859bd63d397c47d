/*
 * Fills the mercenary skill panel: one slot per learned skill, cloning the first slot when there
 * are too few. It also shows the skill point count and the total number of spell stones in the
 * bag.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 佣兵技能面板: 已学技能, 技能点和技能石数量
/// </summary>
public class HKMercenSkill : MonoBehaviour
{
    public List<HKMercenSkillItem> m_skillItems = new List<HKMercenSkillItem>();
    public UILabel m_spellPointLabel;
    public UILabel m_stoneNumLabel;

    public void SetSkillLevel(HKMercenBaseData _data)
    {
        // 格子不够时照第一格加
        for (int i = m_skillItems.Count; _data != null && i < _data.spellCount; i++)
        {
            // Clones go under the first slot's parent, so growing the list needs at least one slot
            // already in it.
            m_skillItems.Add(NGUITools.AddChild(m_skillItems[0].transform.parent.gameObject, m_skillItems[0].gameObject).GetComponent<HKMercenSkillItem>());
            m_skillItems[i].name = "m_skillItems" + i;
        }
        for (int i = 0; i < m_skillItems.Count; i++)
        {
            // Slots beyond spellCount are hidden. Null data hides every slot and clears the point
            // label.
            bool has = _data != null && i < _data.spellCount;
            m_skillItems[i].gameObject.SetActive(has);
            if (has)
            {
                // Each spellData entry gives the spell id as Key and its level as Value.
                m_skillItems[i].SetData(_data.spellData[i].Key, _data.spellData[i].Value, true, false);
            }
        }
        m_spellPointLabel.text = _data == null ? string.Empty : "[7eadb8]Skill Points [c7e8ef]" + _data.spellPoint;
        SetExpendNum();
    }

    /// <summary>
    /// 技能石拥有数
    /// </summary>
    public void SetExpendNum()
    {
        int num = 0;
        foreach (HKItemDataL item in HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItemByType(HKItemDefine.SPELLSTONE))
        {
            // Adds up the stack counts of every spell-stone item, so several stacks count
            // together.
            num += item.num;
        }
        m_stoneNumLabel.text = string.Format("[7eadb8]{0}[-]", num);
    }
}
