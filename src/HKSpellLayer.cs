/*
 * Rebuilds the active-skill page from the hero's shortcut-key map with one label per key, then
 * shows the skill stone count from the role item manager.
 */
using UnityEngine;

/// <summary>
/// 技能窗口的主动技能页：列出主角各快捷键的技能，显示技能石数量
/// </summary>
public class HKSpellLayer : MonoBehaviour
{
    public UIGrid grid;
    public UILabel itemNumLabel;

    public void CreateSkillItems()
    {
        HKFindTools.DestoryAllChildren(grid.transform);
        foreach (var pair in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.spellShortKeys)
        {
            // Keys with no spells are skipped, and only the first spell's name is shown for each
            // key.
            if (pair.Value.Count == 0) continue;
            GameObject item = new GameObject(pair.Key.ToString());
            item.transform.parent = grid.transform;
            item.AddComponent<UILabel>().text = pair.Value[0].Data.skill_name_i18n;
        }
        grid.Reposition();
        RefreshItemNum();
    }

    public void RefreshItemNum()
    {
        itemNumLabel.text = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(HKItemDefine.Special_SkillStone).ToString();
    }
}
