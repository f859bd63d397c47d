/*
 * Promotion card for one VIP level: SetData shows the picture by sprite name, labels the card
 * "VIP" plus the level and keeps the level in VipLevel.
 */
using UnityEngine;

/// <summary>
/// HKUIVipPromotionCard
/// </summary>
public class HKUIVipPromotionCard : MonoBehaviour {
    public UILabel VipLevelUiLabel;
    public UISprite PromotionCard;
    public int VipLevel;
    /// <summary>
    /// _PicName 图片站位用
    /// </summary>
    public void SetData(int _vipLv, string _PicName)
    {
        PromotionCard.spriteName = _PicName;
        VipLevelUiLabel.text = "VIP "+_vipLv.ToString();
        VipLevel = _vipLv;
    }
}
