/// <summary>
/// 支线副本：记录上次进入的副本，回城后支线窗口翻到那一页
/// </summary>
public class HKBranchInstanceManager : HKSingletonMonoBehaviour<HKBranchInstanceManager>
{
    /// <summary>
    /// -1 means no instance has been entered yet.
    /// </summary>
    public int lastInstanceId = -1;
}
