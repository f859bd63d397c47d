/*
 * Stores the own dungeon's level and coin count from the reply into its base data.
 */
using HKNetCore;

/// <summary>
/// 自己地下城的基础数据: 等级, 金币 (HKDungeonBaseData 的字段顺序)
/// </summary>
public class C101232_HKDungeonBaseData_Back
{
    public static void parseData()
    {
        HKDungeonBaseData baseData = HKDungeonNetData.GetInstance().m_dungeonDataMyself.m_HKDungeonBaseData;
        // The reads must keep this order: the level byte, then the coin int.
        baseData.m_dungeonLevel = HKNetWorkMessageBack.ReadByte();
        baseData.m_coinCount = HKNetWorkMessageBack.ReadInt();
    }
}
