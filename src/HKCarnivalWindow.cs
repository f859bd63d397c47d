/*
 * Builds a day-tabbed list of carnival tasks. Awake numbers the tabs and wires their clicks,
 * OnOpen and tab clicks set currDay, and OnUpdateInfo redraws the tabs and task items from currDay
 * and the server's current day. Task items are pooled in items and reused across days, and spare
 * ones are hidden rather than destroyed. Each item's buttons call back into OnGetReward and
 * OnFindPath, and OnGetReward checks the day and the task's progress on the client before sending
 * a request.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 开服狂欢: 每天一个页签(HKCarnivalTab, 第1天起), 选中那天的狂欢任务(日常任务表 welfare_day 为那天的)
/// 列成 HKCarnivalItem; 今天是 HKActivityDataManager.Carnival_ToDay(C103304)
/// </summary>
public class HKCarnivalWindow : HKUIWindowBase
{
    public List<HKCarnivalTab> tabs = new List<HKCarnivalTab>();
    public UIGrid itemGrid;
    public GameObject itemPrefab;           //HKCarnivalItem
    public GameObject taskRewardItemPrefab; //HKRewardItem
    public UIButton closeBtn;

    private readonly List<HKCarnivalItem> items = new List<HKCarnivalItem>();
    private int currDay = 1;

    void Awake()
    {
        EventDelegate.Add(closeBtn.onClick, () => HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.CarnivalWindow));
        for (int i = 0; i < tabs.Count; i++)
        {
            // A tab's Data is its day number, so the tabs list must be ordered day 1 first.
            tabs[i].Data = i + 1;
            tabs[i].onTabClick = OnTabClick;
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        //打开时选中今天
        currDay = Mathf.Clamp(HKActivityDataManager.GetInstance().Carnival_ToDay, 1, tabs.Count);
        // currDay has just been clamped into the tab range, so today 9 with 7 tabs selects day 7
        // and today 0 selects day 1.
        OnUpdateInfo();
    }

    private void OnTabClick(HKCarnivalTab _tab)
    {
        currDay = _tab.Data;
        OnUpdateInfo();
    }

    public override void OnUpdateInfo()
    {
        int today = HKActivityDataManager.GetInstance().Carnival_ToDay;
        foreach (HKCarnivalTab tab in tabs)
        {
            tab.SetBlackAndWhite(tab.Data > today);     //还没到的天是灰的
            tab.SetSelectState(tab.Data == currDay);
            // The red dot shows for a reached day with a task whose progress meets its target but
            // whose reward is not yet taken, e.g. count 3 with done_count 3 and isComplete false.
            tab.ShowTip(tab.Data <= today && DayTasks(tab.Data).Exists(d => !d.isComplete && d.count >= d.model.done_count));
        }
        List<HKTaskDailyData> list = DayTasks(currDay);
        for (int i = 0; i < list.Count; i++)
        {
            // The pool grows only when this day has more tasks than any day shown before, so items
            // are created once and then reused.
            if (i >= items.Count)
            {
                HKCarnivalItem item = NGUITools.AddChild(itemGrid.gameObject, itemPrefab).GetComponent<HKCarnivalItem>();
                item.onGetReward = OnGetReward;
                item.onFindPath = OnFindPath;
                item.name = "item" + i;
                items.Add(item);
            }
            HKTaskViewData view = new HKTaskViewData { taskId = list[i].id, taskDailyData = list[i] };
            //物品奖励不分职业(-1); 数量读 add_items 本身, rewardItemDict 把一万以上写成 "25K"
            List<KeyValuePair<int, int>> goods = new List<KeyValuePair<int, int>>();
            // add_items is "id|count" pairs joined by '#'. For example, "1001|5#1002|2" gives
            // (1001,5) and (1002,2), while an empty value gives no goods.
            foreach (string kv in string.IsNullOrEmpty(list[i].model.add_items) ? new string[0] : list[i].model.add_items.Split('#'))
            {
                goods.Add(new KeyValuePair<int, int>(int.Parse(kv.Split('|')[0]), int.Parse(kv.Split('|')[1])));
            }
            view.local_add_goods[-1] = goods;
            items[i].gameObject.SetActive(true);
            items[i].SetData(view, taskRewardItemPrefab);
            if (currDay > today)
            {
                items[i].SetBlackAndWhite(true);
            }
        }
        // Pool items beyond this day's task count are hidden so that tasks from a previous day do
        // not stay on screen.
        for (int i = list.Count; i < items.Count; i++)
        {
            items[i].gameObject.SetActive(false);
        }
        itemGrid.Reposition();
    }

    private static List<HKTaskDailyData> DayTasks(int _day)
    {
        List<HKTaskDailyData> list = new List<HKTaskDailyData>();
        foreach (HKTaskDailyData data in HKTaskDailyDataManager.GetInstance().m_taskDailys.Values)
        {
            if (data.model != null && data.model.welfare_day == _day)
            {
                list.Add(data);
            }
        }
        // Sorting by id gives a fixed order, because the dictionary's enumeration order is not
        // defined.
        list.Sort((a, b) => a.id.CompareTo(b.id));
        return list;
    }

    /// <summary>
    /// 领奖: 还没到那天, 或那天的目标(如充值)没达成, 提示不能领; 否则向服务器要奖励(C103302 应答)
    /// </summary>
    private void OnGetReward(HKCarnivalItem _item)
    {
        HKTaskDailyData data = _item.Data.taskDailyData;
        int day = data.model.welfare_day;
        if (day > HKActivityDataManager.GetInstance().Carnival_ToDay)
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg(string.Format(HKI18NDefine.Carnival_GetReward_Frobidden_1, day));
            return;
        }
        if (data.count < data.model.done_count)
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg(string.Format(HKI18NDefine.Carnival_GetReward_Frobidden_2, day));
            return;
        }
        HKRequestManager.getInstance().ReqGetActivityReward(data.id);
    }

    //前往: 同任务列表的跳转(按任务的 link_page)
    private void OnFindPath(HKCarnivalItem _item)
    {
        HKEventSystem.getInstance().TodoTaskList(_item.Data);
    }
}
