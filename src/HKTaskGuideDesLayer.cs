using UnityEngine;

/// <summary>
/// 主城右侧的新手引导任务快捷信息
/// </summary>
public class HKTaskGuideDesLayer : MonoBehaviour
{
    public UILabel nameLabel;

    /// <summary>
    /// 显示当前要做的引导任务
    /// </summary>
    public void UpdateTaskInfo()
    {
        HKTaskNoviceDataManager mgr = HKTaskNoviceDataManager.GetInstance();
        Table_TaskNovice novice = mgr.m_wantGuideIdList.Count > 0 ? mgr.GeTaskNoviceModelById(mgr.m_wantGuideIdList[0]) : null;
        nameLabel.text = novice == null ? string.Empty : "[C7E8EF]" + novice.name_i18n + "[-]";
    }
}
