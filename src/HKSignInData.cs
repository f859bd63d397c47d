/// <summary>
/// 签到窗口里的一天
/// </summary>
public class HKSignInData
{
    public int day;
    public Table_SignInModel signinModel;
}
