/*
 * Holds one instance's sweep rewards: experience, gold and the items granted.
 */
using System.Collections.Generic;

/// <summary>
/// 扫荡一个关卡得到的奖励
/// </summary>
public class HKInstanceQuickAttackReward
{
    public int m_instanceId;
    public int m_exp;
    public int m_gold;
    public List<HKItemDataL> m_items = new List<HKItemDataL>();
}
