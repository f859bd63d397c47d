/*
 * Show looks up the price of the next purchase in the count_diamond table, using today's count
 * plus one, and fills the message with one of three formats. It hides the OK button once the daily
 * limit is reached. OK closes the window and sends the player to the diamond shop when their
 * diamonds fall short. Otherwise it counts the purchase locally and sends a buy request. Dice use
 * their own request, and every other style sends its enum value as a byte.
 */
using UnityEngine;

/// <summary>
/// 体力/骰子/金币等的购买确认界面: 按购买次数价格表(count_diamond)报价, 钻石不够转去充值确认,
/// 确认后向服务器购买(结果由属性变化返回)
/// </summary>
public class HKBuySpConfirmUI : MonoBehaviour
{
    /// <summary>
    /// Member order matters, because reqBuySp receives each member's index: ShiLian goes as 1 and
    /// Rift as 5.
    /// </summary>
    public enum styleTypeDefine
    {
        Dice,
        ShiLian,
        Sp,
        PVPVigor,
        Gold,
        Rift,
    }

    public styleTypeDefine styleType;
    public GameObject bgMask;
    public UIButton okBtn;
    public UIButton cancelBtn;
    public UILabel msgLabel;
    /// <summary>一次买到的数量, 每天可买次数(预制体上设置)</summary>
    public int buyValue;
    public int maxBuyNum;
    /// <summary>今天已买次数</summary>
    public int buyNum;
    private int price;

    void Start()
    {
        EventDelegate.Add(okBtn.onClick, OnOkClick);
        EventDelegate.Add(cancelBtn.onClick, Close);
        UIEventListener.Get(bgMask).onClick += go => Close();
    }

    public void Show(styleTypeDefine _styleType)
    {
        styleType = _styleType;
        gameObject.SetActive(true);
        // Example: with buyNum 2, the price of the third purchase is looked up.
        price = HKSingletonMonoBehaviour<HKCountDiamondModelManager>.GetInstance().GetDiamondById(styleType, buyNum + 1);
        // Gold and PVPVigor have their own texts, and every other style uses the stamina text.
        string format = styleType == styleTypeDefine.Gold ? HKI18NDefine.BUY_GOLD_CONFIRM : styleType == styleTypeDefine.PVPVigor ? HKI18NDefine.BUY_PVPVIGOR_CONFIRM : HKI18NDefine.BUY_SP_CONFIRM;
        msgLabel.text = buyNum < maxBuyNum ? string.Format(format, price, buyValue, buyNum, maxBuyNum - buyNum) : string.Format(HKI18NDefine.BUY_SP_FORBIDDEN, buyNum);
        okBtn.gameObject.SetActive(buyNum < maxBuyNum);
    }

    private void OnOkClick()
    {
        Close();
        if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond() < price)
        {
            HKEventSystem.getInstance().OnOpenBuyUI((int)HKTreaSureDefine.TreaSureType.Diamond);
            return;
        }
        // buyNum rises before the server answers, so the next Show prices the following purchase.
        buyNum++;
        if (styleType == styleTypeDefine.Dice)
        {
            HKRequestManager.getInstance().reqQueRomitBuyDice();
        }
        else
        {
            HKRequestManager.getInstance().reqBuySp((byte)styleType);
        }
    }

    private void Close()
    {
        gameObject.SetActive(false);
    }
}
