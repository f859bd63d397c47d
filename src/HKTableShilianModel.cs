/*
 * Plain ScriptableObject holding the trial-ground template rows in Datas, with no lookup logic of
 * its own.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 试炼之地模板表资源
/// </summary>
public class HKTableShilianModel : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/shilian_model";

    public List<Table_ShilianModel> Datas = new List<Table_ShilianModel>();
}
