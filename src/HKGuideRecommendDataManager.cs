/*
 * Loads the guide_recommend table once, when first asked. Row ids pack category and level as
 * category*1000 + level, and lookups pick the highest level row not above the one asked for.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 推荐战力表(DataBaseTables/guide_recommend.json): 行 id = 类别*1000 + 等级
/// </summary>
public class HKGuideRecommendDataManager : HKSingletonMonoBehaviour<HKGuideRecommendDataManager>
{
    private List<GuideRecommendModel> datas;

    private List<GuideRecommendModel> GetAll()
    {
        if (datas == null)
        {
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/guide_recommend");
            // A missing asset gives an empty list, so lookups return null.
            datas = text == null ? new List<GuideRecommendModel>() : JsonMapper.ToObject<List<GuideRecommendModel>>(text.text);
        }
        return datas;
    }

    /// <summary>
    /// _level 级的 _type 类推荐值: 同类中等级不超过 _level 的最高一行
    /// </summary>
    public GuideRecommendModel GetRecommendModelByType(int _level, int _type)
    {
        GuideRecommendModel result = null;
        foreach (GuideRecommendModel model in GetAll())
        {
            // Example: _type 2, _level 35, rows 2010, 2030 and 2050. Integer division keeps all
            // three, the modulus keeps 10 and 30, and the larger id, 2030, wins. It returns null
            // if no row is at or below the level.
            if (model.id / 1000 == _type && model.id % 1000 <= _level && (result == null || model.id > result.id))
            {
                result = model;
            }
        }
        return result;
    }
}
