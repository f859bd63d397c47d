/// <summary>
/// 关卡进行状态
/// </summary>
public enum GuanQiaState
{
    Procing,    //进行中
    Paurse,     //暂停
}
