/*
 * Lists every novice guide task in table order with a state word and makes each row clickable.
 * Rows are cloned from the first label when there are too few. Surplus rows are blanked instead of
 * removed.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手引导任务列表
/// </summary>
public class HKTaskGuideLayer : MonoBehaviour
{
    public List<UILabel> itemLabels = new List<UILabel>();

    /// <summary>
    /// 按表顺序列出引导任务和状态，多余的行清空
    /// </summary>
    public void RefreshItemList()
    {
        List<Table_TaskNovice> all = HKTaskNoviceDataManager.GetInstance().GetTaskNoviceAll();
        // 行不够时照第一行加
        for (int i = itemLabels.Count; i < all.Count; i++)
        {
            // Clones itemLabels[0], so at least one label must be assigned. The list only ever
            // grows.
            itemLabels.Add(NGUITools.AddChild(itemLabels[0].transform.parent.gameObject, itemLabels[0].gameObject).GetComponent<UILabel>());
            itemLabels[i].name = "itemLabels" + i;
        }
        for (int i = 0; i < itemLabels.Count; i++)
        {
            if (i >= all.Count)
            {
                itemLabels[i].text = string.Empty;
                continue;
            }
            // NoGetReward shows the can-get title, Finish shows the finished title, and any other
            // state shows "Go".
            string state = all[i].m_taskState == Table_TaskNovice.TaskNoviceState.NoGetReward ? HKI18NDefine.ButtonTitle_CanGet
                : all[i].m_taskState == Table_TaskNovice.TaskNoviceState.Finish ? HKI18NDefine.ButtonTitle_Finished : "Go";
            itemLabels[i].text = string.Format("{0}  {1}", all[i].name_i18n, state);
            // 点一行: 领奖(完成未领奖)或去做
            int id = all[i].id;
            // Plain assignment replaces any earlier handler, so repeated refreshes don't stack
            // click handlers.
            UIEventListener.Get(itemLabels[i].gameObject).onClick = go => HKEventSystem.getInstance().TodoTaskGuide(new int[] { id, 1 });
        }
    }
}
