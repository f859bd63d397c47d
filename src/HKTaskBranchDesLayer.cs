/*
 * Fills the city-side branch task shortcut with the newest branch task that is not finished. It
 * reads HKTaskManager's task dictionary on each call and formats progress through
 * GetTaskProgressStr.
 */
using UnityEngine;

/// <summary>
/// 主城右侧的支线任务快捷信息
/// </summary>
public class HKTaskBranchDesLayer : MonoBehaviour
{
    public UILabel nameLabel;
    public UILabel progressLabel;

    /// <summary>
    /// 显示最新的一个未完成支线任务
    /// </summary>
    public void UpdateTaskInfo()
    {
        HKTaskObjective branch = null;
        foreach (HKTaskObjective obj in HKTaskManager.GetInstance().m_taskObjectives.Values)
        {
            // Tasks without table data are skipped. Among the rest, the highest task id wins
            // regardless of enumeration order.
            if (obj.m_taskJsonData != null && obj.m_taskJsonData.task_type == (int)HKTaskDefine.HKTaskType.Branch
                && obj.m_taskState != HKTaskDefine.HKTaskState.FINISHED && (branch == null || obj.m_taskId > branch.m_taskId))
            {
                branch = obj;
            }
        }
        // When no branch task qualifies, both labels are blanked.
        nameLabel.text = branch == null ? string.Empty : "[C7E8EF]" + branch.m_taskJsonData.name_i18n + "[-]";
        progressLabel.text = branch == null ? string.Empty : HKTaskManager.GetInstance().GetTaskProgressStr(branch);
    }
}
