/// <summary>
/// 角色身上的一个任务及其进度
/// </summary>
public class HKTaskObjective
{
    public int m_taskId;
    public HKTaskDefine.HKTaskState m_taskState = HKTaskDefine.HKTaskState.None;
    public int m_currentNum;            //当前进度
    public bool isCommit;               //奖励已领取
    /// <summary>
    /// Table row, which may be null; the managers skip tasks without it.
    /// </summary>
    public Table_TaskModel m_taskJsonData;
}
