/*
 * On first access to Data, reads the module open table from a JSON array text asset into a
 * dictionary keyed by module type. Lookups by type use that dictionary.
 */
using System.Collections.Generic;
using LitJson;
using UnityEngine;

/// <summary>
/// 功能开放表(DataBaseTables/module_open.json, 行的数组), 按模块类型查
/// </summary>
public class HKModuleOpenManager : HKSingletonMonoBehaviour<HKModuleOpenManager>
{
    private Dictionary<HKModuleDefine.moduleType, Table_ModuleOpenModel> data;

    public Dictionary<HKModuleDefine.moduleType, Table_ModuleOpenModel> Data
    {
        get
        {
            if (data == null)
            {
                data = new Dictionary<HKModuleDefine.moduleType, Table_ModuleOpenModel>();
                // A missing asset leaves an empty dictionary that is still cached, so loading is
                // not tried again.
                TextAsset text = Resources.Load<TextAsset>("DataBaseTables/module_open");
                if (text != null)
                {
                    foreach (Table_ModuleOpenModel model in JsonMapper.ToObject<List<Table_ModuleOpenModel>>(text.text))
                    {
                        // If the table repeats an id, the last row is kept.
                        data[model.id] = model;
                    }
                }
            }
            return data;
        }
    }

    public Table_ModuleOpenModel GetModuleOpenDataByModuleId(HKModuleDefine.moduleType _type)
    {
        Table_ModuleOpenModel model;
        // An unknown type returns null.
        Data.TryGetValue(_type, out model);
        return model;
    }
}
