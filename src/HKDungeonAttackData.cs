using System.Collections.Generic;

/// <summary>
/// 进攻他人地下城的数据
/// </summary>
public class HKDungeonAttackData
{
    public int m_dungeonLevel;
    /// <summary>
    /// Room ids. Their count is the numerator of the attack progress.
    /// </summary>
    public List<int> m_defeatRoomList = new List<int>();    //已攻破的房间
}
