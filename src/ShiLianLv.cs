/// <summary>
/// 试炼之地难度, 数值即试炼模板id
/// </summary>
public enum ShiLianLv
{
    Easy = 1,
    Normal = 2,
    Hard = 3,
}
