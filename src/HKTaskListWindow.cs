/*
 * Three-tab task window for main, branch and daily tasks. OnOpen reopens the last tab, or the main
 * tab the first time. OnTabClick rebuilds viewDatas from HKTaskManager or HKTaskDailyDataManager.
 * It then clones label rows as needed and writes each row's text through GetName.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 任务列表窗口：主线、支线、日常三个页签
/// </summary>
public class HKTaskListWindow : HKUIWindowBase
{
    /// <summary>
    /// 下次打开时播放入场动画
    /// </summary>
    public static bool showTweenEffect;

    public GameObject mainTaskBtn;
    public GameObject branchTaskBtn;
    public GameObject everyDayTaskBtn;
    public UISprite tabSelectSprite;
    public List<UILabel> itemLabels = new List<UILabel>();
    /// <summary>
    /// 当前页签的任务
    /// </summary>
    public List<HKTaskViewData> viewDatas = new List<HKTaskViewData>();
    /// <summary>
    /// Kept across opens so the window comes back on the same tab.
    /// </summary>
    private GameObject currTab;

    private void Awake()
    {
        // All three tabs share one handler, which tells them apart by comparing the clicked object
        // with the button fields.
        UIEventListener.Get(mainTaskBtn).onClick += OnTabClick;
        UIEventListener.Get(branchTaskBtn).onClick += OnTabClick;
        UIEventListener.Get(everyDayTaskBtn).onClick += OnTabClick;
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Passing currTab keeps the last tab; the first open falls back to mainTaskBtn.
        OnTabClick(currTab ?? mainTaskBtn);
    }

    /// <summary>
    /// 切换页签并刷新列表；null 时保持当前页签
    /// </summary>
    public void OnTabClick(GameObject _tab)
    {
        // A null argument keeps the current tab. If there is still none, the main tab is used.
        if (_tab != null) currTab = _tab;
        if (currTab == null) currTab = mainTaskBtn;
        if (tabSelectSprite != null)
        {
            // Reparents the highlight under the selected tab and zeroes its local position, so it
            // follows the tab's layout.
            tabSelectSprite.transform.parent = currTab.transform;
            tabSelectSprite.transform.localPosition = Vector3.zero;
        }
        // viewDatas is rebuilt from scratch on every tab switch.
        viewDatas.Clear();
        if (currTab == everyDayTaskBtn)
        {
            foreach (HKTaskDailyData daily in HKTaskDailyDataManager.GetInstance().m_taskDailys.Values)
            {
                // Daily rows carry taskDailyData, and GetName uses that to choose the daily
                // format.
                viewDatas.Add(new HKTaskViewData { taskId = daily.id, taskDailyData = daily });
            }
        }
        else
        {
            // Anything other than the branch tab, including the daily button only on this path,
            // maps to MainLine.
            HKTaskDefine.HKTaskType type = currTab == branchTaskBtn ? HKTaskDefine.HKTaskType.Branch : HKTaskDefine.HKTaskType.MainLine;
            foreach (HKTaskObjective obj in HKTaskManager.GetInstance().m_taskObjectives.Values)
            {
                // Finished tasks and tasks without table data are left out.
                if (obj.m_taskJsonData != null && obj.m_taskJsonData.task_type == (int)type && obj.m_taskState != HKTaskDefine.HKTaskState.FINISHED)
                {
                    // Assignment replaces the row's own empty dictionary with the table row's
                    // reward dictionary reference.
                    viewDatas.Add(new HKTaskViewData { taskId = obj.m_taskId, local_add_goods = obj.m_taskJsonData.local_add_goods });
                }
            }
        }
        // 行不够时照第一行加
        for (int i = itemLabels.Count; i < viewDatas.Count; i++)
        {
            // Clones itemLabels[0], so one label must exist; surplus rows later get empty text.
            itemLabels.Add(NGUITools.AddChild(itemLabels[0].transform.parent.gameObject, itemLabels[0].gameObject).GetComponent<UILabel>());
            itemLabels[i].name = "itemLabels" + i;
        }
        for (int i = 0; i < itemLabels.Count; i++)
        {
            itemLabels[i].text = i < viewDatas.Count ? GetName(viewDatas[i]) : string.Empty;
        }
    }

    /// <summary>
    /// Daily rows read as "name(count/done)". Story rows look the task up again by id, so it must
    /// still be in m_taskObjectives.
    /// </summary>
    private static string GetName(HKTaskViewData _data)
    {
        if (_data.taskDailyData != null)
        {
            return string.Format("{0}({1}/{2})", _data.taskDailyData.model.task_name_i18n, _data.taskDailyData.count, _data.taskDailyData.model.done_count);
        }
        HKTaskObjective obj = HKTaskManager.GetInstance().GetTaskById(_data.taskId);
        return obj.m_taskJsonData.name_i18n + " " + HKTaskManager.GetInstance().GetTaskProgressStr(obj);
    }
}
