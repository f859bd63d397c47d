using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 变强评价表(DataBaseTables/guide_evaluate.json): 行的 id 是该评价的最低战力达成百分比
/// </summary>
public class HKGuideEvaluateDataManager : HKSingletonMonoBehaviour<HKGuideEvaluateDataManager>
{
    private List<GuideEvaluateModel> datas;

    private List<GuideEvaluateModel> GetAll()
    {
        if (datas == null)
        {
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/guide_evaluate");
            datas = text == null ? new List<GuideEvaluateModel>() : JsonMapper.ToObject<List<GuideEvaluateModel>>(text.text);
        }
        return datas;
    }

    /// <summary>
    /// 达成百分比 _rate 对应的评价: id 不大于 _rate 的行中 id 最大的; _type 为评价类别(行 id 按 _type*1000 偏移)
    /// </summary>
    public GuideEvaluateModel GetGuideEvaluateModelByRateValue(int _rate, int _type)
    {
        GuideEvaluateModel result = null;
        foreach (GuideEvaluateModel model in GetAll())
        {
            int rate = model.id - _type * 1000;
            if (rate >= 0 && rate < 1000 && rate <= _rate && (result == null || model.id > result.id))
            {
                result = model;
            }
        }
        return result;
    }
}
