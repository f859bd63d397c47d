/*
 * Plain ScriptableObject holding novice guide task rows; HKTaskNoviceDataManager loads it from
 * TABLE_PATH when LoadConfig fails.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手引导任务表资源
/// </summary>
public class HKTableTaskNovice : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/task_novice";

    public List<Table_TaskNovice> Datas = new List<Table_TaskNovice>();
}
