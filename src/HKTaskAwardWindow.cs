/*
 * Shows the reward for the task held in HKTaskManager.m_finishTaskObjective. On open it gathers
 * that task's all-occupation rewards, then the hero's own occupation rewards, and grows the reward
 * cell array to fit. The OK button sends the commit request and then broadcasts event 1106.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 任务奖励界面: 可提交任务(HKTaskManager.m_finishTaskObjective)的名字和奖励, 确定按钮提交任务(100802)并关闭(事件 1106)
/// </summary>
public class HKTaskAwardWindow : HKUIWindowBase
{
    public UILabel taskNameLabel;
    public HKRewardItem[] rewardItems;
    public GameObject okBtn;

    private void Awake()
    {
        // Reads m_finishTaskObjective at click time, so it must still be set when the button is
        // pressed; the commit request goes out before the broadcast.
        UIEventListener.Get(okBtn).onClick += go =>
        {
            HKRequestManager.getInstance().reqCommitTask(HKTaskManager.GetInstance().m_finishTaskObjective.m_taskId);
            HKEventSystem.getInstance().broadcastEvent(1106, null);
        };
    }

    public override void OnOpen()
    {
        base.OnOpen();
        Table_TaskModel task = HKTaskManager.GetInstance().m_finishTaskObjective.m_taskJsonData;
        taskNameLabel.text = task.name_i18n;
        // 全职业(-1)的奖励在前, 然后是本职业的
        List<KeyValuePair<int, int>> goods = new List<KeyValuePair<int, int>>();
        List<KeyValuePair<int, int>> list;
        // If the hero's occupation were itself -1, the shared list would be added twice. Example:
        // two shared rewards plus one occupation reward give three goods.
        foreach (int occ in new int[] { -1, HKSpriteManager.GetInstance().Hero.Data.occupation })
        {
            if (task.local_add_goods.TryGetValue(occ, out list)) goods.AddRange(list);
        }
        // 格子不够时照第一格加
        for (int i = rewardItems.Length; i < goods.Count; i++)
        {
            // Grows the array one slot per missing cell by cloning rewardItems[0], so at least one
            // cell must be assigned in the inspector.
            System.Array.Resize(ref rewardItems, i + 1);
            rewardItems[i] = NGUITools.AddChild(rewardItems[0].transform.parent.gameObject, rewardItems[0].gameObject).GetComponent<HKRewardItem>();
            rewardItems[i].name = "rewardItems" + i;
        }
        for (int i = 0; i < rewardItems.Length; i++)
        {
            // Cells beyond the reward count are hidden rather than destroyed, so later opens reuse
            // them.
            rewardItems[i].gameObject.SetActive(i < goods.Count);
            if (i < goods.Count) rewardItems[i].SetShowInfo(goods[i].Key, goods[i].Value, true, true);
        }
    }
}
