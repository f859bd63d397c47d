/*
 * One task row in the task list window, pointing either at a story task id or at a daily task. For
 * daily rows it can pick a random navigation point from the table row's nav_points text.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 任务列表中的一行：剧情任务(taskId)或日常任务(taskDailyData)
/// </summary>
public class HKTaskViewData
{
    public int taskId;
    public HKTaskDailyData taskDailyData;
    /// <summary>
    /// 职业(-1 全职业) -> 奖励(物品id, 数量)
    /// </summary>
    public Dictionary<int, List<KeyValuePair<int, int>>> local_add_goods = new Dictionary<int, List<KeyValuePair<int, int>>>();

    /// <summary>
    /// 从日常任务的寻路点中随机取一个
    /// </summary>
    public Vector3 RandorVector3()
    {
        // Without a daily row or with no points, returns the origin.
        if (taskDailyData == null || taskDailyData.model == null || string.IsNullOrEmpty(taskDailyData.model.nav_points))
        {
            return Vector3.zero;
        }
        // Points are separated by ';' and coordinates by ','. Random.Range with ints excludes the
        // upper bound. Example: "1,0,2;3,0,4" picks one of the two at random, giving (1,0,2) or
        // (3,0,4).
        string[] points = taskDailyData.model.nav_points.Split(';');
        string[] arr = points[Random.Range(0, points.Length)].Split(',');
        // The invariant culture reads '.' as the decimal point whatever the device locale.
        var inv = System.Globalization.CultureInfo.InvariantCulture;
        return new Vector3(float.Parse(arr[0], inv), float.Parse(arr[1], inv), float.Parse(arr[2], inv));
    }
}
