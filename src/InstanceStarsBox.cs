/*
 * Holds one chapter star-box row and turns its reward text into item/count pairs. Each read of
 * rewardItemList builds a fresh list, so callers that loop over it should keep the result.
 */
using System.Collections.Generic;

/// <summary>
/// 章节星级宝箱表(instance_stars_box)的一行
/// </summary>
public class InstanceStarsBox
{
    public int id;
    /// <summary>奖励 "物品id|数量"，多个以','分隔</summary>
    public string reward_item;

    /// <summary>
    /// reward_item 解析成 (物品id, 数量) 列表
    /// </summary>
    public List<KeyValuePair<int, int>> rewardItemList
    {
        get
        {
            List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
            if (string.IsNullOrEmpty(reward_item))
            {
                return list;
            }
            foreach (string one in reward_item.Split(','))
            {
                string[] parts = one.Split('|');
                int id, num;
                // Malformed entries are skipped silently: "101|2,bad,7|x" yields only (101, 2),
                // while order and duplicate ids are kept.
                if (parts.Length == 2 && int.TryParse(parts[0], out id) && int.TryParse(parts[1], out num))
                {
                    list.Add(new KeyValuePair<int, int>(id, num));
                }
            }
            return list;
        }
    }
}
