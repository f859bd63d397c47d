/*
 * Fills the city-side daily task shortcut. It shows the first unfinished daily with its progress,
 * or, when none is left, the number of rewards waiting to be claimed. It takes both lists from
 * HKTaskDailyDataManager.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主城右侧的日常任务快捷信息
/// </summary>
public class HKTaskDailyDesLayer : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel progressLabel;

    /// <summary>
    /// 显示第一个未完成的日常任务，全部完成时显示可领奖数量
    /// </summary>
    public void UpdateTaskInfo()
    {
        List<HKTaskDailyData> todo = HKTaskDailyDataManager.GetInstance().GetTaskDailyList(0, 0);
        if (todo.Count > 0)
        {
            // "First" follows m_taskDailys enumeration order.
            nameLabel.text = "[C7E8EF]" + todo[0].model.task_name_i18n + "[-]";
            progressLabel.text = string.Format("[7eadb8]({0}/{1})[-]", todo[0].count, todo[0].model.done_count);
        }
        else
        {
            nameLabel.text = string.Empty;
            // Counts state 1 entries (finished but unclaimed); with none, the label is blank.
            int reward = HKTaskDailyDataManager.GetInstance().GetTaskDailyList(0, 1).Count;
            progressLabel.text = reward > 0 ? string.Format("[2fdcd6]{0} reward(s) to receive[-]", reward) : string.Empty;
        }
    }
}
