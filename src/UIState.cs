/// <summary>
/// 试炼之地界面状态
/// </summary>
public enum UIState
{
    BuZhen,     //布阵
    TiaoZhan,   //挑战
}
