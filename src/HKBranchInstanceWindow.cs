/// <summary>
/// 支线副本窗口
/// </summary>
public class HKBranchInstanceWindow : HKUIWindowBase
{
    /// <summary>
    /// Stays -1 until JumpPageByInstanceId sets it.
    /// </summary>
    public int currentInstanceId = -1;
    public UILabel instanceLabel;
    public HKUIBranchQuiackAttackAward branchQuiackAttackAward;   //扫荡奖励面板

    //翻到该副本所在的页并选中它
    public void JumpPageByInstanceId(int _instanceId)
    {
        currentInstanceId = _instanceId;
        // The label is optional; the id is stored even when the label is unassigned.
        if (instanceLabel != null) instanceLabel.text = _instanceId.ToString();
    }
}
