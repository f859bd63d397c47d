/// <summary>
/// 关卡最佳通关(联盟最快)记录
/// </summary>
public class HKInstanceBestPass
{
    public int m_instanceId;
    public string m_playerName;
    /// <summary>
    /// HKIntanceDescribe shows this as seconds, so 42 becomes "42s".
    /// </summary>
    public int m_passTime;
}
