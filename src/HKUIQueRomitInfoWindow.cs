/// <summary>
/// 奎罗米特信息界面: 剩余骰子次数, 房间与位置, 骰子点数, 掷骰/购买/下一房间/离开
/// </summary>
public class HKUIQueRomitInfoWindow : HKUIWindowBase
{
    public UILabel diceNumLabel;
    public UILabel roomLabel;
    public UILabel diceLabel;
    public UILabel dice666Label;
    public UILabel buyLabel;
    public UILabel passLabel;
    public UILabel eventLabel;

    /// <summary>
    /// Refreshes the labels from the hero's dice count and the QueRomitManager map; when the map is
    /// null, only the dice count is updated and the other labels keep their previous text.
    /// </summary>
    public void UpdateDiceNum()
    {
        diceNumLabel.text = ((int)HKSpriteManager.GetInstance().Hero.Data.queromitDiceTimes).ToString();
        QueRomitMapInfo map = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map;
        if (map == null)
        {
            return;
        }
        roomLabel.text = string.Format("Room {0}  Step {1}/{2}", map.CurrentRoomLevel, map.CurrentIndex, map.Nodes.Count);
        diceLabel.text = string.Format("Dice {0}  Next {1}", map.CurrentNumber, map.NextNumber);
        dice666Label.text = string.Format(HKI18NDefine.QueRomitTitle_Dice666, map.Dice_666);
        buyLabel.text = HKI18NDefine.QueRomit_Buy + " " + map.NextDiamond;
        QueRomitManager manager = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance();
        eventLabel.text = string.Format("Event {0}: {1}", manager.lastTriggerIndex, manager.currentTriggerParam);
        // The pass label is emptied unless the manager reports the run finished, in which case it
        // shows the tip followed by the buff id.
        passLabel.text = QueRomitManager.IsFinish ? HKI18NDefine.QueRomit_Event_Tip_4 + " BUFF " + QueRomitManager.BuffId : string.Empty;
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // The labels are refilled on every open, so they match the current map state.
        UpdateDiceNum();
    }

    //掷骰子: 骰子用完时不掷, 提示购买或离开
    public void OnDiceClick()
    {
        QueRomitMapInfo map = HKSingletonMonoBehaviour<QueRomitManager>.GetInstance().Map;
        // With no rolls left, no request is sent; a buy-dice tip is shown instead.
        if (map.RemainingNumber <= 0)
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(HKI18NDefine.QueRomit_BuyDiceTitle, false);
            return;
        }
        // The roll is sent with the current step index, and no labels change here; they only
        // change when UpdateDiceNum runs again.
        HKRequestManager.getInstance().reqQueRomitNextDice(map.CurrentIndex);
    }

    /// <summary>
    /// Buy, next-room and quit only send requests; none of them checks any state or refreshes
    /// labels locally.
    /// </summary>
    public void OnBuyClick()
    {
        HKRequestManager.getInstance().reqQueRomitBuyDice();
    }

    public void OnNextRoomClick()
    {
        HKRequestManager.getInstance().reqQueRomitNextRoom();
    }

    public void OnQuitClick()
    {
        HKRequestManager.getInstance().reqQueRomitQuit();
    }
}
