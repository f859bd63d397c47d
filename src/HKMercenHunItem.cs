/*
 * Renders one mercenary soul row. OnSetItemData hides the row and clears currData for a null
 * entry; otherwise InitWityItem fills the icon, grade-colored name, grade frame, tip marker,
 * held/needed count and selection frame, reading selection from the shared selectedItemList.
 * Clicks go to the owning list through onItemClick.
 */
using System;
#pragma warning disable 0649
public class HKMercenHunItem : BaseListItem {
    public UISprite m_iconSprite;
    public UISprite m_iconSpriteTips;
    public UISprite m_selectSp;
    public UILabel m_nameLabel;
    public UISprite m_leftQuality;
    public UISprite m_GradeIcon;
    public UILabel labelNum;
    public MercenHunItemModel currData;

    #region init

    public override void OnSetItemData(int index, object obj) {
        gameObject.SetActive(obj != null);
        if (obj == null) {
            currData = null;
            return;
        }
        InitWityItem(obj as MercenHunItemModel);
        base.OnSetItemData(index,obj);
    }
    
    public void InitWityItem(MercenHunItemModel _baseData) {
        currData = _baseData;
        HKIconManager.SetImage(m_iconSprite,HKAtlasDefine.MERCEN_ICON,_baseData.icon, true);
        // The icon is forced to 110 by 110 after SetImage, whatever size the sprite would have.
        m_iconSprite.width = m_iconSprite.height = 110;
        m_nameLabel.text = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte) _baseData.mercenModel.grade),currData.itemName);
        m_leftQuality.spriteName = HKItemDefine.getGradeImg((byte)_baseData.mercenModel.grade);
        m_GradeIcon.spriteName = HKItemDefine.GetMercenGradeIcon((byte)_baseData.mercenModel.grade);

        m_iconSpriteTips.gameObject.SetActive(HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().IsSingleMercenHunTips(_baseData));

        // Count color depends on held reaching needed; e.g. 4 of 5 uses the shortfall color, 5 of
        // 5 the normal one.
        string numColor = currData.currNum >= currData.needNum ? "2fdcd6" : "aa1236";
        labelNum.text = string.Format("[7eadb8][{0}]{1}[-] / {2}", numColor, currData.currNum, currData.needNum);
        
        // Selection comes from the manager's shared list, so a redraw keeps the frame of a row
        // picked earlier.
        SetSelectState(HKSingletonMonoBehaviour<HKMercenHunListManager>.GetInstance().selectedItemList.Contains(currData));
    }
    #endregion
    public void SetSelectState(bool isSelect) {
        m_selectSp.spriteName = isSelect ? "PackageUI_Icon_infor_sel" : "UI_Icon_Frame_BG";
    }

    private void OnClick() {
        if (onItemClick != null) {
            onItemClick(this);
        }
    }
}
