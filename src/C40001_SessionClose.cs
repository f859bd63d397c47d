/// <summary>
/// 会话关闭: no fields; the server ended the session, handled as a lost connection
/// (HKRequestManager.sendMsgFail closes the socket and offers a new login).
/// </summary>
public class C40001_SessionClose
{
    public static void parseData()
    {
        HKRequestManager.sendMsgFail();
    }
}
