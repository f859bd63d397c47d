/*
 * Confirms using or selling a chosen count from a stack of one item. SetData sets an upper limit
 * for the count, the add and subtract buttons and the text field keep the count between 1 and that
 * limit, and OK sends a use, stone-exchange or sell request and then hides the window. The static
 * operateType picks use (1) or sell (2). SetData, UpdateTip and the OK handler all read it, so it
 * must be set before SetData is called. Start wires all four buttons to one handler, and UpdateTip
 * rebuilds the title, the tip and the field text after every change to the count.
 */
using System;
using UnityEngine;

public class HKItemOperationConfirmWindow : HKUIWindowBase
{
    public UILabel titleLabel;
    public UIButton okBtn;
    public UIButton cancelBtn;
    public UIInput numInput;
    public UILabel tipLabel;
    public UIButton addBtn;
    public UIButton subBtn;
    public HKMaterialItem targetItem;

    public GameObject maskObj;

    /// <summary>
    /// Hard cap applied after the per-kind limit in SetData, so the count never goes above 999 and
    /// fits the short casts in the OK handler.
    /// </summary>
    private int CanShowMaxNum = 999;

    public int maxNum = 0;
    public int itemNum = 0;

    private HKItemDataL itemData;

    /// <summary>
    /// Static, so one value is shared by every instance of this window.
    /// </summary>
    public static int operateType = 1; //1 使用 2 出售

    void Start()
    {
        EventDelegate.Add(okBtn.onClick, OnBtnClick);
        EventDelegate.Add(cancelBtn.onClick, OnBtnClick);
        EventDelegate.Add(addBtn.onClick, OnBtnClick);
        EventDelegate.Add(subBtn.onClick, OnBtnClick);
        UIEventListener.Get(maskObj).onClick += OnMaskClick;
        // Only submitting the field clamps and stores the typed count; typing alone leaves itemNum
        // unchanged.
        EventDelegate.Add(numInput.onSubmit, OnInputChange);
    }

    void Update()
    {

    }

    private void OnBtnClick()
    {
        // One handler serves four buttons; UIButton.current is the button whose onClick is firing.
        UIButton checkBtn = UIButton.current;
        if (checkBtn == okBtn)
        {
            if (operateType == 1)
            {
                // Kind 12 goes through a mercenary stone exchange instead of the normal use
                // request and needs a mercenary id already set in HKMercenNetData; an id of 0
                // shows a tip and returns with the window still open.
                if (itemData.itemModel.kind == 12)
                {
                    if (HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UseSkillStoneMercenId == 0)
                    {
                        HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("Failed to use Skill Gem", false);
                        return;
                    }
                    HKRequestManager.getInstance().MercenStoneExchange(HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().UseSkillStoneMercenId, itemData.postion, itemNum);
                }
                else
                {
                    HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqUseItem(itemData.postion, (short)itemNum);
                }
            }
            else
            {
                HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().reqSaleItem(itemData.postion, (short)itemNum);
            }
            // onClose clears itemData, so the request above has to be sent first.
            onClose();
        }
        else if (checkBtn == cancelBtn)
        {
            onClose();
        }
        else if (checkBtn == addBtn)
        {
            // Add stops at maxNum and subtract stops at 1, which keeps the count in 1..maxNum.
            if (itemNum < maxNum)
            {
                itemNum++;
                UpdateTip();
            }
        }
        else if (checkBtn == subBtn)
        {
            if (itemNum > 1)
            {
                itemNum--;
                UpdateTip();
            }
        }
    }

    private void UpdateTip()
    {
        if (operateType == 1)
        {
            titleLabel.text = "Use item";
            // Each tip is the per-item amount times the count, e.g. num 50 with count 3 shows 150;
            // a kind with no case keeps whatever tip text was there before.
            switch (itemData.itemModel.kind)
            {
                case 1:
                    tipLabel.text = "Golds increased:" + (itemData.itemModel.num * itemNum);
                    break;
                case 3:
                    tipLabel.text = "EXP increased:" + (itemData.itemModel.num * itemNum);
                    break;
                case 5:
                    tipLabel.text = "HP increased:" + (itemData.itemModel.num * itemNum);
                    break;
                case 6:
                    tipLabel.text = "MP increased:" + (itemData.itemModel.num * itemNum);
                    break;
                case 7:
                    tipLabel.text = "Energy increased:" + (itemData.itemModel.num * itemNum);
                    break;
                case 17:
                    tipLabel.text = "Stamina increased:" + (itemData.itemModel.num * itemNum);
                    break;
            }
        }
        else if (operateType == 2)
        {
            titleLabel.text = "Sell items:";
            // For selling, the total is sale_price times the count, e.g. 20 × 4 = 80.
            tipLabel.text = "Total price:" + (itemData.itemModel.sale_price * itemNum);
        }
        // Writing the count back shows the clamped value in the field.
        numInput.value = itemNum.ToString();
    }

    /// <summary>
    /// 获取当前经验可下等级所需经验
    /// </summary>
    /// <returns></returns>
    private int GetMaxExpNum()
    {
        HKSpriteData heroData = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data;
        int level = (int)heroData.level;
        Table_OccupationLevel occLevel = HKSingletonMonoBehaviour<HKOccupationLevellManager>.GetInstance().GetOccupationLevelByLevel(heroData.occupation, level + 1);
        long OneLevelExp = occLevel.next_level_exp;
        // The EXP the items may add is what remains to reach the next level plus the whole
        // requirement of the level after, taken from the row for level + 1. Example: row 1000,
        // hero needs 500 and holds 200, so 1300 remains; at 100 per item that floors to 13, and
        // with only 5 held the limit is 5.
        long canAddExp = OneLevelExp + (heroData.next_level_exp - heroData.curr_exp);
        double max = (double)canAddExp / (double)itemData.itemModel.num;
        // Also writes maxNum directly, not only through the return value.
        maxNum = Mathf.FloorToInt((float)max);
        if (itemData.num < maxNum)
        {
            maxNum = itemData.num;
        }
        return maxNum;
    }

    private void OnInputChange()
    {
        int result = 1;
        // On failure TryParse sets result to 0, replacing the initial 1, so non-numeric input
        // falls into the below-1 branch and becomes 1.
        Int32.TryParse(numInput.value, out result);
        if (result > maxNum)
        {
            numInput.value = maxNum.ToString();
            itemNum = maxNum;
        }
        else if (result < 1)
        {
            numInput.value = "1";
            itemNum = 1;
        }
        else
        {
            itemNum = result;
        }
        UpdateTip();
    }

    public void SetData(HKItemDataL _data)
    {
        itemData = _data;
        targetItem.SetData(itemData);
        if (operateType == 1)
        {
            // Kind 3 (the EXP tip kind) is limited by GetMaxExpNum, kind 9 allows one at a time,
            // and every other kind allows the whole stack.
            if (itemData.itemModel.kind == 3)
            {
                maxNum = GetMaxExpNum();
            }
            else if (itemData.itemModel.kind == 9)
            {
                maxNum = 1;
            }
            else
            {
                maxNum = itemData.num;
            }
        }
        else
        {
            maxNum = itemData.num;
        }


        if (maxNum > CanShowMaxNum)
        {
            maxNum = CanShowMaxNum;
        }
        // The count starts at the maximum, not at 1.
        itemNum = maxNum;
        UpdateTip();
    }

    private void OnMaskClick(GameObject go)
    {
        onClose();
    }

    private void onClose()
    {
        // The shown item and the count are cleared before hiding, so the next SetData starts
        // fresh.
        targetItem.SetData(null);
        itemData = null;
        itemNum = 0;
        this.gameObject.SetActive(false);
    }
}
