/*
 * Plain ScriptableObject holding daily task rows; HKTaskDailyDataManager falls back to loading it
 * from TABLE_PATH when LoadConfig returns nothing.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 日常任务表资源
/// </summary>
public class HKTableTaskDailyModel : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/task_daily";

    public List<Table_TaskDailyModel> Datas = new List<Table_TaskDailyModel>();
}
