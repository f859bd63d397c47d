/*
 * One row of the task table. Deserialization fills the raw columns, and parseParam must run
 * afterwards to fill the NonSerialized local_* fields, which keep their defaults until then. The
 * helper methods answer from the raw columns only. They report whether the task is main line,
 * opens a window or enters an instance, and treat 0 or below as none.
 */
using System;
using System.Collections.Generic;

/// <summary>
/// 任务表 task 的一行；local_* 字段由 parseParam 从原始列解析
/// </summary>
[Serializable]
public class Table_TaskModel
{
    public int id;
    public string name_i18n;
    public int task_type;               //HKTaskDefine.HKTaskType
    public int begin_npc_id;            //接取NPC，0 没有
    public int end_npc_id;              //提交NPC，0 没有
    public int ui_window;               //要打开的界面(HKUIDefine.WindowType)，0 没有
    public int instance_id;             //要进入的副本，0 没有
    public int instance_config_id;      //副本配置
    public int target_type;             //HKTaskDefine.HKTargetType
    public int target_id;               //目标id(章节、怪物等)
    public int target_num;              //目标数量
    public string target_des_i18n;      //目标描述
    public string target_conditions;    //目标条件 "难度|..."
    public string add_goods;            //奖励 "职业,物品id,数量;..."，职业 -1 为全职业

    [NonSerialized] public HKTaskDefine.HKTargetType local_target_type;
    [NonSerialized] public int local_targetId;
    /// <summary>
    /// Maps an occupation (-1 for all, per the add_goods note) to its (item id, count) pairs. It is
    /// created with the object and refilled by parseParam.
    /// </summary>
    [NonSerialized] public Dictionary<int, List<KeyValuePair<int, int>>> local_add_goods = new Dictionary<int, List<KeyValuePair<int, int>>>();

    public void parseParam()
    {
        local_target_type = (HKTaskDefine.HKTargetType)target_type;
        local_targetId = target_id;
        // Clearing first lets parseParam run again without doubling the rewards.
        local_add_goods.Clear();
        if (string.IsNullOrEmpty(add_goods)) return;
        // For example, "-1,1001,5;2,1002,1" gives -1 -> [(1001,5)] and 2 -> [(1002,1)]. An empty
        // entry, such as one after a trailing ';', has fewer than three parts and is skipped. A
        // non-numeric part makes int.Parse throw, which leaves the dictionary partly filled.
        foreach (string goods in add_goods.Split(';'))
        {
            string[] arr = goods.Split(',');
            if (arr.Length < 3) continue;
            int occ = int.Parse(arr[0]);
            List<KeyValuePair<int, int>> list;
            if (!local_add_goods.TryGetValue(occ, out list))
            {
                list = new List<KeyValuePair<int, int>>();
                local_add_goods.Add(occ, list);
            }
            // Several entries for the same occupation append to one list in column order. A
            // repeated item id is kept as a separate pair, not summed.
            list.Add(new KeyValuePair<int, int>(int.Parse(arr[1]), int.Parse(arr[2])));
        }
    }

    /// <summary>
    /// 是否主线任务
    /// </summary>
    public bool MainLine()
    {
        return task_type == (int)HKTaskDefine.HKTaskType.MainLine;
    }

    public bool IsOpenUIWindow()
    {
        return ui_window > 0;
    }

    public HKUIDefine.WindowType GetUIWindow()
    {
        return (HKUIDefine.WindowType)ui_window;
    }

    public bool IsEnterInatance()
    {
        return instance_id > 0;
    }
}
