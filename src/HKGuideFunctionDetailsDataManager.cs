/*
 * Loads the guide_function_details table once, when first asked, and looks up detail rows by id. A
 * missing asset leaves an empty list, so lookups return null.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 变强详情表(DataBaseTables/guide_function_details.json)
/// </summary>
public class HKGuideFunctionDetailsDataManager : HKSingletonMonoBehaviour<HKGuideFunctionDetailsDataManager>
{
    private List<GuideFunctionDetailsModel> datas;

    private List<GuideFunctionDetailsModel> GetAll()
    {
        if (datas == null)
        {
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/guide_function_details");
            datas = text == null ? new List<GuideFunctionDetailsModel>() : JsonMapper.ToObject<List<GuideFunctionDetailsModel>>(text.text);
        }
        return datas;
    }

    public GuideFunctionDetailsModel GetGuideFunctionDetailById(int _id)
    {
        // Returns the first row with this id, or null if there is none.
        return GetAll().Find(x => x.id == _id);
    }
}
