/// <summary>
/// 摇杆(JoyPanel 窗口)的显示和隐藏
/// </summary>
public class HKJoystickManager : HKSingletonMonoBehaviour<HKJoystickManager>
{
    public bool isOpen()
    {
        return HKSingletonMonoBehaviour<HKUIManager>.GetInstance().IsOpen(HKUIDefine.WindowType.JoyPanel);
    }

    /// <summary>
    /// _hide 为 true 隐藏摇杆，否则显示
    /// </summary>
    public void Hide(bool _hide)
    {
        // Hiding closes the JoyPanel window and showing reopens it, so the joystick's state is the
        // window's state in HKUIManager.
        if (_hide)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
        }
        else
        {
            // Showing does not check isOpen first; HKUIManager gets the open request either way.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
        }
    }
}
