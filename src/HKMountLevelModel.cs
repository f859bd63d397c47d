/// <summary>
/// 坐骑系统等级
/// </summary>
public class HKMountLevelModel
{
    public int Level;       //坐骑等级
    public int currExp;     //当前经验

    /// <summary>
    /// 当前等级的等级表
    /// </summary>
    public TableHorseLevelModel Data
    {
        // Looked up on every read. The result is null if the table has no row for Level.
        get { return HKSingletonMonoBehaviour<HKHorseLevelManager>.GetInstance().GetHorseLevelTableById(Level); }
    }

    /// <summary>
    /// 等级表中没有下一级即为满级
    /// </summary>
    public bool isMaxLevel
    {
        // For example, level 10 is the maximum when the table has no row for level 11.
        get { return HKSingletonMonoBehaviour<HKHorseLevelManager>.GetInstance().GetHorseLevelTableById(Level + 1) == null; }
    }
}
