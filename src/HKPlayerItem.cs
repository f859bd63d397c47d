/*
 * Copies a PlayerItemModel into the head, name, level and power widgets, skipping any widget left
 * unassigned so a prefab can omit some.
 */
using UnityEngine;

/// <summary>
/// 一个玩家的头像、名字、等级、战力
/// </summary>
public class HKPlayerItem : MonoBehaviour
{
    public UISprite headIcon;
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel powerLabel;

    public void SetData(PlayerItemModel _model)
    {
        // The head sprite is chosen from the model's job.
        if (headIcon != null) headIcon.spriteName = HKIconDefine.getHeadIconByOcc(_model.job);
        if (nameLabel != null) nameLabel.text = _model.MemberName;
        if (levelLabel != null) levelLabel.text = _model.grade.ToString();
        if (powerLabel != null) powerLabel.text = _model.fightNum.ToString();
    }
}
