using System;
using System.Collections.Generic;

/// <summary>
/// 日常任务表 task_daily 的一行
/// </summary>
[Serializable]
public class Table_TaskDailyModel
{
    public int id;
    public string task_name_i18n;
    public int task_type;       //日常类型，0 表示全部时不会用到
    public int npc_id;          //相关NPC
    public int link_page;       //前往的界面，0 不能前往
    public int done_count;      //需要完成的次数
    public int done_value;      //完成目标(副本id等)
    public int welfare_day;     //嘉年华第几天
    public int add_gold;
    public int add_diamond;
    public int add_exp;
    /// <summary>
    /// Several x,y,z points split by ';'; this class never parses them.
    /// </summary>
    public string nav_points;   //寻路目标点 "x,y,z;x,y,z"
    public string add_items;    //物品奖励 "物品id|数量#物品id|数量"

    /// <summary>
    /// 物品奖励 物品id -> 数量
    /// </summary>
    public Dictionary<string, string> rewardItemDict
    {
        // Parsed again on every read; ids and counts stay strings.
        get { return CommonTools.ParseGoodItem(add_items); }
    }
}
