/// <summary>
/// 地下城基础数据: 等级和金币
/// </summary>
public class HKDungeonBaseData
{
    public int m_dungeonLevel;
    public int m_coinCount;
}
