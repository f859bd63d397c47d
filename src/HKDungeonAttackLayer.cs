/*
 * Shows the opponent dungeon's level and the coin cost of matchmaking, both read from the shared
 * dungeon data.
 */
using UnityEngine;

/// <summary>
/// 地下城进攻匹配页: 对手地下城等级和匹配消耗
/// </summary>
public class HKDungeonAttackLayer : MonoBehaviour
{
    public UILabel m_levelLabel;
    public UILabel m_costLabel;
    public int m_costMoney;     //匹配消耗金币

    public void InitWithLayer()
    {
        m_levelLabel.text = "[5F7477]Lv.[C6E7EC]" + HKDungeonNetData.GetInstance().m_dungeonAttackData.m_dungeonLevel;
        RefreshCostMoney();
    }

    /// <summary>
    /// 金币不足时消耗显示为红色
    /// </summary>
    public void RefreshCostMoney()
    {
        int have = HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonBaseData.m_coinCount;
        // Example: 300 coins against a cost of 500 shows "[ff0000]500[-]" in red. Holding 500 or
        // more uses the normal color, since only strictly fewer coins counts as short.
        m_costLabel.text = string.Format("[{0}]{1}[-]", have < m_costMoney ? "ff0000" : "c7e8ef", m_costMoney);
    }
}
