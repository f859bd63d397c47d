/// <summary>
/// 一个玩家的地下城: 基础数据和布置的模型
/// </summary>
public class HKDungeonData
{
    /// <summary>
    /// Both parts are created up front, so callers can reach them without null checks.
    /// </summary>
    public HKDungeonBaseData m_HKDungeonBaseData = new HKDungeonBaseData();
    public HKDungeonModelData m_HKDungeonModelData = new HKDungeonModelData();
}
