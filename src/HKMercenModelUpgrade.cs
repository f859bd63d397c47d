/// <summary>
/// 佣兵升级表(mercen_upgrade)的一行: 从 level 升到下一级要的经验
/// </summary>
[System.Serializable]
public class HKMercenModelUpgrade
{
    public int level;
    public int exp;
}
