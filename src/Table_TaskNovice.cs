using System;

/// <summary>
/// 新手引导任务表 task_novice 的一行，m_taskState 为服务器同步的状态
/// </summary>
[Serializable]
public class Table_TaskNovice
{
    public enum TaskNoviceState
    {
        /// <summary>
        /// Finish is 0, so default(TaskNoviceState) means finished, not to do.
        /// </summary>
        Finish = 0,         //已完成并领奖
        ToDo = 1,           //未完成
        NoGetReward = 2,    //完成未领奖
    }

    public int id;
    public string name_i18n;
    public int guide_model_id;  //对应的引导id
    public bool is_constraint;  //是否强制引导

    [NonSerialized] public TaskNoviceState m_taskState = TaskNoviceState.ToDo;
}
