/*
 * Shows the equipment being refined, with its coloured name and the counts of the two refining
 * materials the player owns. EquipChange reads an item event and re-runs SetData when the changed
 * item sits at the same position as the shown one. That also refreshes the material counts.
 */
using thelab.events;

/// <summary>
/// 装备魔法属性(洗练/熔炼)窗口
/// </summary>
public class HKEquipMagicWindow : HKUIWindowBase
{
    /// <summary>洗练材料的物品id</summary>
    public const int MATERIAL_ID_1 = 9564;
    public const int MATERIAL_ID_2 = 9565;

    public HKMaterialItem equipItem;
    public UILabel equipNameLabel;
    public UILabel material1NumLabel;
    public UILabel material2NumLabel;

    private HKItemDataL data;

    public void SetData(HKItemDataL _data)
    {
        data = _data;
        equipItem.SetData(_data);
        equipNameLabel.text = HKItemDefine.ColoringWidthGradeFontColor_str(_data.itemModel.name_i18n, _data.grade);
        UpdateMaterialItemNum();
    }

    /// <summary>
    /// 刷新两种洗练材料的拥有数量
    /// </summary>
    public void UpdateMaterialItemNum()
    {
        HKRoleItemManager items = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance();
        material1NumLabel.text = items.getCountByItemModelId(MATERIAL_ID_1).ToString();
        material2NumLabel.text = items.getCountByItemModelId(MATERIAL_ID_2).ToString();
    }

    /// <summary>
    /// 物品变化：正在洗练的装备变了就刷新
    /// </summary>
    public void EquipChange(BaseEvent _event)
    {
        // Only the first event argument is read; a missing argument or one that is not an
        // HKItemDataL is ignored.
        HKItemDataL item = _event.args != null && _event.args.Length > 0 ? _event.args[0] as HKItemDataL : null;
        // Matches by position, not by identity, so a different item placed into the same position
        // also replaces the shown data.
        if (item != null && data != null && item.postion == data.postion)
        {
            SetData(item);
        }
    }
}
