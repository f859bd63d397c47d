/// <summary>
/// 竞技场商店窗口
/// </summary>
public class HKJingJiChangShopWindow : HKUIWindowBase
{
    public UILabel moneyLabel;  //荣誉

    public override void OnOpen()
    {
        base.OnOpen();
        // Fills the honor label as soon as the window opens.
        OnMoneyChange();
    }

    /// <summary>
    /// 货币变化时刷新显示
    /// </summary>
    public void OnMoneyChange()
    {
        // Displays the hero's currHonor; OnMoneyChange must be called again whenever that value
        // changes.
        moneyLabel.text = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.currHonor.ToString();
    }
}
