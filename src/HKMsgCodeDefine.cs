/// <summary>
/// 游戏服务器地址 (set from the server chosen at login).
/// </summary>
public class HKMsgCodeDefine
{
    public static string GAME_IP = "127.0.0.1";
    public static int GAME_PORT;
}
