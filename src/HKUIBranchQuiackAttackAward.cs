/*
 * Shows sweep rewards: exp and gold text, then rebuilds the grid with one empty child per reward
 * item.
 */
using UnityEngine;

/// <summary>
/// 支线副本扫荡奖励面板：经验、金币和物品
/// </summary>
public class HKUIBranchQuiackAttackAward : MonoBehaviour
{
    public UILabel expLabel;
    public UILabel goldLabel;
    public UIGrid itemGrid;

    public void ShowRewardItems(HKInstanceQuickAttackReward _reward)
    {
        if (expLabel != null) expLabel.text = _reward.m_exp.ToString();
        if (goldLabel != null) goldLabel.text = _reward.m_gold.ToString();
        if (itemGrid == null) return;
        // Cleared first so repeated calls do not stack; each child is named id x count, e.g.
        // 1001x3.
        HKFindTools.DestoryAllChildren(itemGrid.transform);
        foreach (HKItemDataL item in _reward.m_items)
        {
            GameObject go = new GameObject(item.itemModelId + "x" + item.num);
            go.transform.parent = itemGrid.transform;
        }
        itemGrid.Reposition();
    }
}
