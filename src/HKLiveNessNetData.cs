/// <summary>
/// 活跃度的运行数据
/// </summary>
public class HKLiveNessNetData : HKSingletonMonoBehaviour<HKLiveNessNetData>
{
    /// <summary>正在前往参加的活跃度活动(公会活动)，到达 NPC 后用</summary>
    public LiveNessModel m_currentJoinLiveNessModel;
}
