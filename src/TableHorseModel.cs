using System;

/// <summary>
/// 坐骑基础表 horse_model 的一行
/// </summary>
[Serializable]
public class TableHorseModel
{
    /// <summary>
    /// The horse id that stage and ad rows refer to.
    /// </summary>
    public int id;                      //坐骑id
    public string horse_name_i18n;      //坐骑名字
    public int horse_grade;             //品质
    public string role_mount_idle;      //骑乘待机动作
    public string role_mount_run;       //骑乘跑步动作
}
