using UnityEngine;

/// <summary>
/// NPC表的一行
/// </summary>
public class Table_NpcModel
{
    public int id;
    public string m_name_i18n;
    public string avatar;
    public Vector3 local_postion;
    public Vector3 local_rotation;
    public Vector3 local_scale;
    /// <summary>
    /// 走到 NPC 跟前时的目标点
    /// </summary>
    public Vector3 local_around_point;
    public string talk_i18n;            //对话
    public int[] jobs;                  //职能按钮(HKEventSystem.clickNpcJobsButton 的代码)
}
