/// <summary>
/// 梅罗密室入口(101601 返回后打开): 剩余骰子, 是否已通关, 进入按钮
/// </summary>
public class HKQueromitCityWindow : HKUIWindowBase
{
    public UILabel titleLabel;
    public UILabel diceNumLabel;

    public override void OnOpen()
    {
        base.OnOpen();
        // The title becomes the finished tip once QueRomitManager reports the run done, otherwise
        // the plain name.
        titleLabel.text = QueRomitManager.IsFinish ? HKI18NDefine.QueRomit_Event_Tip_4 : HKI18NDefine.QueRomit_Name;
        // Reads the hero through HKSpriteManager, so the hero must exist when the window opens;
        // the dice count is cast to int before joining the tip.
        diceNumLabel.text = HKI18NDefine.QueRomit_Event_Tip_12 + (int)HKSpriteManager.GetInstance().Hero.Data.queromitDiceTimes;
    }

    //申请进入, 服务器返回地图(101602)后进场景
    public void OnEnterClick()
    {
        HKRequestManager.getInstance().reqQueRomitEnter();
    }

    public void OnCloseClick()
    {
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.QueromitCityWindow, true);
    }
}
