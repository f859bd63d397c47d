using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主城右侧的新手引导任务快捷信息
/// </summary>
public class HKTaskGuideDesLayer : MonoBehaviour
{
    public UILabel nameLabel;

    private void Start()
    {
        // 点快捷栏: 去做(或领奖)当前的引导任务
        UIEventListener.Get(gameObject).onClick += go =>
        {
            List<int> want = HKTaskNoviceDataManager.GetInstance().m_wantGuideIdList;
            // Does nothing when the wanted list is empty; the guide list rows send 1 as the second
            // value instead of 0.
            if (want.Count > 0) HKEventSystem.getInstance().TodoTaskGuide(new int[] { want[0], 0 });
        };
    }

    private void OnEnable()
    {
        // Refreshing on enable keeps the label current after the panel is hidden and shown again.
        UpdateTaskInfo();
    }

    /// <summary>
    /// 显示当前要做的引导任务
    /// </summary>
    public void UpdateTaskInfo()
    {
        HKTaskNoviceDataManager mgr = HKTaskNoviceDataManager.GetInstance();
        // A wanted id missing from the table gives a blank name.
        Table_TaskNovice novice = mgr.m_wantGuideIdList.Count > 0 ? mgr.GeTaskNoviceModelById(mgr.m_wantGuideIdList[0]) : null;
        nameLabel.text = novice == null ? string.Empty : "[C7E8EF]" + novice.name_i18n + "[-]";
    }
}
