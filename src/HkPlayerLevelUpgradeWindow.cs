/// <summary>
/// 主角升级提示窗口：显示新等级; 关闭时(事件1058 PlayerLevelUpgradeUIClose)恢复主城界面、显示新开的技能
/// </summary>
public class HkPlayerLevelUpgradeWindow : HKUIWindowBase
{
    public UILabel levelLabel;
    public UIButton closeBtn;

    private void Start()
    {
        // Clicking close only broadcasts event 1058; whoever handles that event does the closing,
        // not this window.
        EventDelegate.Add(closeBtn.onClick, () => HKEventSystem.getInstance().broadcastEvent(1058, null));
    }

    public override void OnOpen()
    {
        base.OnOpen();
        HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
        if (hero != null)
        {
            // Shows the hero's current level; with no hero the label keeps its previous text.
            levelLabel.text = ((int)hero.Data.level).ToString();
        }
    }
}
