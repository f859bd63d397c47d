/// <summary>
/// 角色身上的一个日常任务
/// </summary>
public class HKTaskDailyData
{
    public int id;
    public int count;               //已完成次数
    /// <summary>
    /// When the manager derives a state, this flag wins over count.
    /// </summary>
    public bool isComplete;         //奖励已领取
    public Table_TaskDailyModel model;
}
