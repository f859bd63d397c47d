/*
 * Fills the dungeon score ranking page from the list held by HKDungeonNetData. It clones the first
 * row label until there is one label per entry, then fills and shows one row per entry and hides
 * any spare rows. Last, it writes the player's own rank.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 地下城积分排行页
/// </summary>
public class HKDungeonScoreLayer : MonoBehaviour
{
    public List<UILabel> m_rowLabels = new List<UILabel>();
    public UILabel m_myRankLabel;

    public void InitWitySortList()
    {
        List<HKDungeonScoreBaseData> list = HKDungeonNetData.GetInstance().m_dungeonScoreDataList;
        // 行不够时照第一行加
        for (int i = m_rowLabels.Count; i < list.Count; i++)
        {
            // Needs at least one label in m_rowLabels to act as the template; each clone is added
            // under the same parent as row 0.
            m_rowLabels.Add(NGUITools.AddChild(m_rowLabels[0].transform.parent.gameObject, m_rowLabels[0].gameObject).GetComponent<UILabel>());
            m_rowLabels[i].name = "m_rowLabels" + i;
        }
        // Surplus labels are never destroyed, only hidden, so a shorter list after a longer one
        // reuses the same objects.
        for (int i = 0; i < m_rowLabels.Count; i++)
        {
            bool has = i < list.Count;
            m_rowLabels[i].gameObject.SetActive(has);
            if (has)
            {
                HKDungeonScoreBaseData row = list[i];
                m_rowLabels[i].text = string.Format("{0}  {1}  Lv.{2}  Lv.{3}  {4}", row.toDaySort, row.playerName, row.playerLevel, row.todayDungeonLevel, row.score);
            }
        }
        int myRank = HKDungeonNetData.GetInstance().m_myselfScoreRankNum;
        // A rank of zero or below shows the HKI18NDefine text instead of a number.
        m_myRankLabel.text = myRank > 0 ? "[7eadb8]My rank [c7e8ef]" + myRank : HKI18NDefine.Guild_Team_RankingType3;
    }
}
