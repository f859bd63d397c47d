/// <summary>
/// 客户端事件id (rift window).
/// </summary>
public class HKClientEvent
{
    public const int refreshRiftListNum = 1125;      // 关闭组队列表 (as the world boss window sends it)
    public const int refreshTeamDefenseNum = 1207;   // 打开组队列表, payload team type (3: rift)
}
