/*
 * Loads the guide_function table once, when first asked, and filters it into menus. A row whose id
 * equals its type is a top-level menu, and any other row is a submenu of that type.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 变强菜单表(DataBaseTables/guide_function.json): id 等于 type 的行是一级菜单, 其余是该 type 的子菜单
/// </summary>
public class HKGuideFunctionDataManager : HKSingletonMonoBehaviour<HKGuideFunctionDataManager>
{
    private List<GuideFunctionModel> datas;

    private List<GuideFunctionModel> GetAll()
    {
        if (datas == null)
        {
            TextAsset text = Resources.Load<TextAsset>("DataBaseTables/guide_function");
            // A missing asset gives an empty list, so every query returns an empty result.
            datas = text == null ? new List<GuideFunctionModel>() : JsonMapper.ToObject<List<GuideFunctionModel>>(text.text);
        }
        return datas;
    }

    /// <summary>
    /// 第 _level 级菜单: 1 为一级菜单, 其它为所有子菜单
    /// </summary>
    public List<GuideFunctionModel> GetGuideFunctionModeListByLevel(int _level)
    {
        // Level 1 returns rows where id equals type, and any other level returns every submenu
        // row. For example, with rows (3,3) and (31,3), level 1 gives (3,3) and level 2 gives
        // (31,3).
        return GetAll().FindAll(x => (x.id == x.type) == (_level == 1));
    }

    public List<GuideFunctionModel> GetChildFunctionModeListByType(int _type)
    {
        return GetAll().FindAll(x => x.type == _type && x.id != x.type);
    }
}
