/*
 * Holds one sign-in row and parses its reward text into an item-to-count map, rebuilt on every
 * read of RewardItemList.
 */
using System.Collections.Generic;

/// <summary>
/// 签到表(signin)的一行：某月某天的签到奖励，或累计签到的阶段宝箱
/// </summary>
public class Table_SignInModel
{
    public int id;
    public int month;
    /// <summary>签到日；阶段宝箱为需要的累计天数</summary>
    public int day;
    /// <summary>1每日签到，2阶段宝箱</summary>
    public int type;
    /// <summary>"物品id|数量"，多个以','分隔</summary>
    public string reward_item;

    /// <summary>
    /// reward_item 解析成 物品id -> 数量
    /// </summary>
    public Dictionary<int, int> RewardItemList
    {
        get
        {
            Dictionary<int, int> dict = new Dictionary<int, int>();
            if (string.IsNullOrEmpty(reward_item))
            {
                return dict;
            }
            foreach (string one in reward_item.Split(','))
            {
                string[] parts = one.Split('|');
                int id, num;
                if (parts.Length == 2 && int.TryParse(parts[0], out id) && int.TryParse(parts[1], out num))
                {
                    // Indexer assignment lets a repeated item id overwrite: "5|1,5|3" yields {5:
                    // 3}, not 4, and malformed entries are skipped.
                    dict[id] = num;
                }
            }
            return dict;
        }
    }
}
