using HKNetCore;

/// <summary>
/// 登录返回: the login state (byte, 1 = accepted), handed to HKEventSystem.LoginState (event 1001).
/// Accepted asks for the role list (C100003_RoleListBack answers); any other state closes the
/// wait and says so.
/// </summary>
public class C100001_LoginBack
{
    public static void parseData()
    {
        int state = HKNetWorkMessageBack.ReadByte();
        HKEventSystem.getInstance().broadcastEvent(1001, state);
        if (state == 1)
        {
            HKRequestManager.getInstance().reqRoleList();
        }
        else
        {
            HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow(null, "Login failed", null);
        }
    }
}
