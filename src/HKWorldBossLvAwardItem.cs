/*
 * Fills a fixed set of reward slots from a rank-reward row's add_goods string.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 世界BOSS排名奖励的一行
/// </summary>
public class HKWorldBossLvAwardItem : MonoBehaviour
{
    public List<HKRewardItem> rewardItems = new List<HKRewardItem>();

    /// <summary>
    /// add_goods 形如 "id,数量;id,数量"，依次显示在奖励格中，多余的格子隐藏
    /// </summary>
    public void SetData(TableTimeFamRankReward _data)
    {
        // For example, "101,2;205,1" shows two slots, (101, 2) and (205, 1), and hides the rest; a
        // null or empty string hides every slot.
        string[] goods = string.IsNullOrEmpty(_data.add_goods) ? new string[0] : _data.add_goods.Split(';');
        for (int i = 0; i < rewardItems.Count; i++)
        {
            string[] arr = i < goods.Length ? goods[i].Split(',') : null;
            // A segment with fewer than two comma parts hides its slot; the parts are read with
            // int.Parse, which throws on non-numeric text.
            bool show = arr != null && arr.Length >= 2;
            rewardItems[i].gameObject.SetActive(show);
            if (show)
            {
                rewardItems[i].SetShowInfo(int.Parse(arr[0]), int.Parse(arr[1]), false, true, true);
            }
        }
    }
}
