/// <summary>
/// 活跃度表(liveness)的一项活动
/// </summary>
public class LiveNessModel
{
    public int id;
}
