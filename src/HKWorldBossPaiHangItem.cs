/// <summary>
/// 世界BOSS积分排行的一行
/// </summary>
public class HKWorldBossPaiHangItem : BaseListItem
{
    public UILabel rankLabel;
    public UILabel nameLabel;
    public UISprite headIcon;
    public HKRankingListData data;

    public override void OnSetItemData(int index, object obj)
    {
        base.OnSetItemData(index, obj);
        data = obj as HKRankingListData;
        if (data == null) return;
        // The rank shown is the zero-based list index plus one; an object that is not
        // HKRankingListData leaves the labels unchanged.
        rankLabel.text = (index + 1).ToString();
        nameLabel.text = data.name;
        HKIconManager.SetImage(headIcon, HKAtlasDefine.COMMON_ICON, HKIconDefine.getHeadIconByOcc(data.job), false);
    }

    /// <summary>
    /// Clicks are forwarded to onItemClick with this row, if a handler is set.
    /// </summary>
    private void OnClick()
    {
        if (onItemClick != null)
        {
            onItemClick(this);
        }
    }
}
