using System.Collections.Generic;

/// <summary>
/// 锻造界面当前选择的数据(成长/镶嵌/打造套装)
/// </summary>
public class HKForgeDataManager : HKSingletonMonoBehaviour<HKForgeDataManager>
{
    /// <summary>成长的主装备</summary>
    public HKItemDataL growupEquip;
    /// <summary>成长/熔炼选中的材料</summary>
    public List<HKItemDataL> materialList = new List<HKItemDataL>();
    /// <summary>镶嵌的装备</summary>
    public HKItemDataL inlayEquip;
    /// <summary>待镶嵌的宝石</summary>
    public HKItemDataL inlayStone;
    /// <summary>打造套装的装备</summary>
    public HKItemDataL suitEquip;
    /// <summary>镶嵌返回的操作类型：1镶嵌，2摘除，3开孔</summary>
    public int Inlay_Type;
}
