/// <summary>
/// 时空裂隙场景的名字(HKScene_ShiKongLieXi, CommonTools.IsInRift 所认), 状态同 HKScene_Rift
/// </summary>
public class HKScene_ShiKongLieXi : HKScene_Rift
{
}
