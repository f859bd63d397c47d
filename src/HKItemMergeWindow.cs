/// <summary>
/// 物品合成窗口：显示要合成的物品和拥有数量
/// </summary>
public class HKItemMergeWindow : HKUIWindowBase
{
    public HKMaterialItem itemShow;
    public UILabel nameLabel;
    public UILabel numLabel;

    private HKItemDataL data;

    public void SetData(HKItemDataL _data)
    {
        data = _data;
        itemShow.SetData(_data);
        // The name is colored by this item's own grade, not the template's.
        nameLabel.text = HKItemDefine.ColoringWidthGradeFontColor_str(_data.itemModel.name_i18n, _data.grade);
        // Shows the total owned from HKRoleItemManager for this model id, not _data.num.
        numLabel.text = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(_data.itemModelId).ToString();
    }
}
