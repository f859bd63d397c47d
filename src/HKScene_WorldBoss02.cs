/// <summary>
/// 世界BOSS(泰坦远征)场景的名字(HKScene_WorldBoss02, HKWorldBossManager.EnterMapCallBack 所载), 状态同 HKScene_WorldBoss01
/// </summary>
public class HKScene_WorldBoss02 : HKScene_WorldBoss01
{
}
