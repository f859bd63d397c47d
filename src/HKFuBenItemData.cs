/// <summary>
/// 已开启副本的数据
/// </summary>
public class HKFuBenItemData
{
    public int instanceId;
    public HKInstanceModel m_instanceData;  //副本表数据
    /// <summary>
    /// unlock_turned is a state code, not a bool: only 2 means unlocked.
    /// </summary>
    public int unlock_turned;               //灵魂奖励: 2 已解锁
}
