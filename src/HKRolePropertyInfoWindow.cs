/// <summary>
/// 角色属性界面: 名字, 等级, 战力
/// </summary>
public class HKRolePropertyInfoWindow : HKUIWindowBase
{
    public UILabel nameLabel;
    public UILabel levelLabel;
    public UILabel powerLabel;

    public override void OnOpen()
    {
        base.OnOpen();
        // Filling the labels on every open keeps them in step with the hero's current data.
        RefreshShow();
    }

    public void RefreshShow()
    {
        // Reads the hero straight from the sprite manager, so the hero must already exist when the
        // window opens.
        HKSpriteData data = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        nameLabel.text = data.m_name_i18n;
        levelLabel.text = "Lv." + data.level;
        powerLabel.text = data.power.ToString();
    }
}
