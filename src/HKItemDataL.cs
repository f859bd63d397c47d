/// <summary>
/// 角色身上/背包里的一个物品
/// </summary>
public class HKItemDataL
{
    public int itemModelId;
    /// <summary>
    /// Template row for itemModelId; HKItemMergeWindow reads its name_i18n for display.
    /// </summary>
    public HKItemDataBase itemModel;
    public int num;
    /// <summary>
    /// Passed with the name to HKItemDefine for grade coloring.
    /// </summary>
    public byte grade;
    /// <summary>所在位置：身上1-20，背包101-599，时装背包801-950，-1为展示用</summary>
    public short postion;
    public bool isSelected;
    /// <summary>宝石容量</summary>
    public int capacity;
    /// <summary>镶嵌孔上的宝石id，0为空孔</summary>
    public int[] StoneIds;
}
