/*
 * Equipment window that maps each child slot view to a body position by its GameObject name and
 * keeps the slots in step with HKRoleItemManager. On opening, it clears every slot, fills the
 * slots from the worn equipment and shows a red dot when a bag item could fill an empty position.
 * After that, the add, update, remove and swap overrides patch single slots by position. It also
 * opens the collection and forge windows and switches to the fashion page.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 装备窗口：身上装备位(1-20)，时装页
/// </summary>
public class HKEquipWindow : HKItemUpdateOrDelWindow
{
    /// <summary>按身上位置索引的装备位</summary>
    public Dictionary<int, HKEquipViewL> equips = new Dictionary<int, HKEquipViewL>();
    public GameObject normalUI;
    public GameObject fashionUI;
    /// <summary>有可穿戴装备时的红点</summary>
    public UISprite tipSp;
    /// <summary>换装特效</summary>
    public ParticleSystem changeEquipPar;
    /// <summary>装备收集</summary>
    public UIButton gatherBtn;
    /// <summary>锻造(镶嵌)</summary>
    public UIButton forgeBtn;

    void Awake()
    {
        EventDelegate.Add(gatherBtn.onClick, () => HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.GatherEquipWindow));
        EventDelegate.Add(forgeBtn.onClick, OnForgeClick);
        // Passing true includes inactive children, so slots under a hidden page are still
        // registered. A view whose name is not an integer is skipped, and two views with the same
        // number keep the later one.
        foreach (HKEquipViewL view in GetComponentsInChildren<HKEquipViewL>(true))
        {
            int pos;
            // 装备位以身上位置命名(如 "1")
            if (int.TryParse(view.name, out pos))
            {
                equips[pos] = view;
            }
        }
    }

    public override void OnOpen()
    {
        base.OnOpen();
        RefreshShow();
        CheckTip();
    }

    /// <summary>
    /// 按身上装备刷新所有装备位
    /// </summary>
    public void RefreshShow()
    {
        foreach (HKEquipViewL view in equips.Values)
        {
            // Clearing first makes a slot whose equipment is gone show empty, since the next loop
            // only touches occupied positions.
            view.SetData(null);
        }
        foreach (HKItemDataL item in HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getInBudyEquips())
        {
            updateItem(item);
        }
    }

    /// <summary>
    /// 背包里有装备可以穿到空着的装备位
    /// </summary>
    public static bool HasEquipForEmptySlot()
    {
        Dictionary<int, HKItemDataL> items = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems();
        foreach (HKItemDataL item in items.Values)
        {
            // A position counts as occupied when the item dictionary has any entry under that key;
            // one bag equip item aimed at a free key is enough to return true.
            if (HKItemDefine.IsInNormalBag(item.postion) && item.itemModel != null && item.itemModel.IsEquip()
                && !items.ContainsKey(item.itemModel.equipment_position))
            {
                return true;
            }
        }
        return false;
    }

    public void CheckTip()
    {
        tipSp.gameObject.SetActive(HasEquipForEmptySlot());
    }

    /// <summary>
    /// 播放换装特效
    /// </summary>
    public void playChangeEquipAction()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(changeEquipPar, false, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(changeEquipPar, true, false);
    }

    /// <summary>
    /// 关掉角色详情去锻造, 关闭镶嵌时按 ComeFrome 回到这里
    /// </summary>
    private void OnForgeClick()
    {
        // These statics are set before the forge window is opened, with sub page 0.
        HKForgeWindow.ComeFrome = HKUIDefine.WindowType.HeroDetailedInfoWindow;
        HKForgeWindow.SubUI = 0;
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.HeroDetailedInfoWindow);
        HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.ForgeWindow);
    }

    /// <summary>
    /// 切到时装页
    /// </summary>
    public void ShowFashionUI()
    {
        normalUI.SetActive(false);
        fashionUI.SetActive(true);
    }

    /// <summary>
    /// Adding is handled as an update: both redraw the slot at the item's position.
    /// </summary>
    public override void addItem(HKItemDataL _item)
    {
        updateItem(_item);
    }

    public override void updateItem(HKItemDataL _item)
    {
        HKEquipViewL view;
        // Positions with no slot view, such as bag positions, are ignored.
        if (equips.TryGetValue(_item.postion, out view))
        {
            view.SetData(_item);
        }
    }

    public override void removeItem(short _postion)
    {
        HKEquipViewL view;
        if (equips.TryGetValue(_postion, out view))
        {
            view.SetData(null);
        }
    }

    /// <summary>
    /// Either position may be one with no slot view; only sides that have a view are redrawn. For
    /// example, moving a bag item onto position 3 updates just slot 3.
    /// </summary>
    public override void exchangeItem(HKItemDataL _from, short _fromPos, HKItemDataL _to, short _toPos)
    {
        // 每个物品带着它现在所在的位置
        HKEquipViewL view;
        if (equips.TryGetValue(_fromPos, out view))
        {
            view.SetData(_from);
        }
        if (equips.TryGetValue(_toPos, out view))
        {
            view.SetData(_to);
        }
    }
}
