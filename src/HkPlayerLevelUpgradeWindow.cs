/// <summary>
/// 主角升级提示窗口：显示新等级
/// </summary>
public class HkPlayerLevelUpgradeWindow : HKUIWindowBase
{
    public UILabel levelLabel;

    public override void OnOpen()
    {
        base.OnOpen();
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero != null)
        {
            levelLabel.text = ((int)hero.Data.level).ToString();
        }
    }
}
