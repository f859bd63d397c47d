/// <summary>
/// 奎罗米特信息界面: 显示剩余骰子次数
/// </summary>
public class HKUIQueRomitInfoWindow : HKUIWindowBase
{
    public UILabel diceNumLabel;

    public void UpdateDiceNum()
    {
        diceNumLabel.text = ((int)HKSpriteManager.GetInstance().Hero.Data.queromitDiceTimes).ToString();
    }

    public override void OnOpen()
    {
        base.OnOpen();
        UpdateDiceNum();
    }
}
