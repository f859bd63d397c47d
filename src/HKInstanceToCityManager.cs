/// <summary>
/// 从副本回主城后重新打开进副本前的窗口
/// </summary>
public class HKInstanceToCityManager : HKSingletonMonoBehaviour<HKInstanceToCityManager>
{
    /// <summary>回城后要打开的窗口，None 为不打开</summary>
    public HKUIDefine.WindowType openWindowType = HKUIDefine.WindowType.None;

    /// <summary>
    /// Opens the window that was requested before leaving for an instance, at most once per
    /// request.
    /// </summary>
    public void InstanceToCityOpenWin()
    {
        if (openWindowType == HKUIDefine.WindowType.None)
        {
            return;
        }
        HKUIDefine.WindowType type = openWindowType;
        // Cleared before OpenWindow, so a repeated call does nothing until a new type is set.
        openWindowType = HKUIDefine.WindowType.None;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(type, false);
    }
}
