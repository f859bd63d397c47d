/*
 * Holds the state of one dice board run: current room and tile index, the tile list, rewards by
 * int key and gambling values. Dice counts come live from the hero's data rather than from fields
 * here.
 */
using System.Collections.Generic;

public class QueRomitMapInfo {
    public int CurrentRoomLevel = 1;
    public int CurrentIndex;
    public int Dice_666;
    public List<QueRomitTriggerNode> Nodes = new List<QueRomitTriggerNode>();
    public Dictionary<int, HKQueRomitRewardItem> Rewards = new Dictionary<int, HKQueRomitRewardItem>();

    public int RemainingNumber
    {
        get
        {
            return (int)HKSpriteManager.GetInstance().Hero.Data.queromitDiceTimes;
        }
        // The setter ignores the assigned value and only refreshes the dice display when the
        // window is open.
        set
        {
            var win = HKUIManager.GetInstance().GetWindow(HKUIDefine.WindowType.QueRomitWindow);
            if (win != null)
            {
                var queWin = win.GetComponent<HKUIQueRomitInfoWindow>();
                queWin.UpdateDiceNum();
            }
        }
    }

    public QueRomitDefine.QRGamblingType GamblingType;
    public int CurrentNumber;
    public int NextNumber;
    public int NextDiamond;

    public int hasbuyNumber
    {
        get
        {
            return (int)HKSpriteManager.GetInstance().Hero.Data.QueromitDice_buyNum;
        }
    }

    public int RemainBuyNumber
    {
        get
        {
            int tarBuy = HKVipDataManager.GetInstance().HeroModel.count_mishi_buy - hasbuyNumber;
            // Clamped at zero: a VIP limit of 3 with 5 already bought gives 0, not -2.
            return tarBuy < 0 ? 0 : tarBuy;
        }
    }
}
