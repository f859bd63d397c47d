/*
 * Plain ScriptableObject holding story task rows; HKTaskManager loads it from TABLE_PATH when
 * LoadConfig fails.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 任务表资源
/// </summary>
public class HKTableTaskModel : ScriptableObject
{
    public const string TABLE_PATH = "DataBaseTables/task";

    public List<Table_TaskModel> Datas = new List<Table_TaskModel>();
}
