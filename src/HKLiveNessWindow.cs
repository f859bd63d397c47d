/*
 * Maps each box reward item under the window to the box id given by its object name.
 */
using System.Collections.Generic;

/// <summary>
/// 活跃度窗口：活跃度宝箱按宝箱id索引
/// </summary>
public class HKLiveNessWindow : HKUIWindowBase
{
    /// <summary>宝箱id -> 宝箱</summary>
    public Dictionary<int, HKBoxRewardItem> m_liveNessRewardItemDic = new Dictionary<int, HKBoxRewardItem>();

    void Awake()
    {
        // 宝箱以宝箱id命名
        foreach (HKBoxRewardItem item in GetComponentsInChildren<HKBoxRewardItem>(true))
        {
            int id;
            // Inactive boxes are included; names that are not numbers are skipped, and a repeated
            // number keeps the last box found.
            if (int.TryParse(item.name, out id))
            {
                m_liveNessRewardItemDic[id] = item;
            }
        }
    }
}
