/*
 * Lists inventory items in a grid of reused cells, filtered by the static mode and the current tab
 * and sorted by position. In normal mode a tab's kind filters items in the bag. In the two inlay
 * modes the list holds equipment or matching stones instead, and a click stores the choice on the
 * forge data manager and closes the bag. Each add, update, remove or exchange notice rebuilds the
 * whole list. Closing resets mode to Equip, so an inlay mode has to be set again before each
 * opening.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 背包窗口：按页签列出背包(101-599)里的物品
/// </summary>
public class HKPackWindow : HKItemUpdateOrDelWindow
{
    /// <summary>背包当前用途(普通/锻造选材料...)</summary>
    public static HKPackDefine.Style mode = HKPackDefine.Style.Equip;

    public UIGrid grid;
    /// <summary>格子模板</summary>
    public HKMaterialItem itemTemplate;
    /// <summary>每个页签筛选的物品 kind，0 为全部</summary>
    public List<int> tabKinds = new List<int>();
    /// <summary>有可穿戴装备时的红点</summary>
    public UISprite tipSp;

    private int currentTab;
    private readonly List<HKMaterialItem> cells = new List<HKMaterialItem>();

    public override void OnOpen()
    {
        base.OnOpen();
        ChangeTab(currentTab);
        CheckTip();
    }

    public override void OnClose()
    {
        base.OnClose();
        mode = HKPackDefine.Style.Equip;
    }

    public void CheckTip()
    {
        tipSp.gameObject.SetActive(HKEquipWindow.HasEquipForEmptySlot());
    }

    public void ChangeTab(int _tab)
    {
        currentTab = _tab;
        Refresh();
    }

    private void Refresh()
    {
        // A tab index beyond tabKinds falls back to kind 0, which shows every bag item.
        int kind = currentTab < tabKinds.Count ? tabKinds[currentTab] : 0;
        List<HKItemDataL> list = new List<HKItemDataL>();
        // In Inlay_Stone mode the filter reads inlayEquip from the forge manager, so an equipment
        // must already be chosen before the list is built.
        foreach (HKItemDataL item in HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getItems().Values)
        {
            // Items without a model are skipped, because every filter below reads itemModel.
            if (item.itemModel == null)
            {
                continue;
            }
            // 选镶嵌的装备: 身上和背包里的装备; 选宝石: 能镶到该装备部位的宝石
            if (mode == HKPackDefine.Style.Inlay_Equip ? item.itemModel.IsEquip()
                : mode == HKPackDefine.Style.Inlay_Stone ? item.itemModel.stoneProperty != null && item.itemModel.equipment_position == HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().inlayEquip.itemModel.equipment_position
                : HKItemDefine.IsInNormalBag(item.postion) && (kind == 0 || item.itemModel.kind == kind))
            {
                list.Add(item);
            }
        }
        // Sorting by position gives bag order, and each cell is also named after its item's
        // position.
        list.Sort((a, b) => a.postion.CompareTo(b.postion));
        for (int i = 0; i < list.Count; i++)
        {
            // Cells are created only when the list outgrows them and are reused afterwards; cells
            // are not destroyed, and the extras are hidden below.
            if (i >= cells.Count)
            {
                HKMaterialItem cell = NGUITools.AddChild(grid.gameObject, itemTemplate.gameObject).GetComponent<HKMaterialItem>();
                cell.OnItemClick = OnCellClick;
                cells.Add(cell);
            }
            cells[i].gameObject.SetActive(true);
            cells[i].name = list[i].postion.ToString();
            cells[i].SetData(list[i]);
        }
        for (int i = list.Count; i < cells.Count; i++)
        {
            cells[i].gameObject.SetActive(false);
        }
        // Called after the cells are toggled, so the layout matches the new list.
        grid.Reposition();
    }

    /// <summary>
    /// 点物品打开对应的提示窗口
    /// </summary>
    private void OnCellClick(HKMaterialItem _cell)
    {
        // Cells with no item data ignore clicks.
        if (_cell.data == null)
        {
            return;
        }
        HKForgeDataManager forge = HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance();
        if (mode == HKPackDefine.Style.Inlay_Equip)
        {
            // The chosen equipment is stored before the broadcast and the close, so later stone
            // selection can read it from the forge manager.
            forge.inlayEquip = _cell.data;
            HKEventSystem.getInstance().broadcastEvent((int)HKUIDefine.WindowMsgType.Pack_ItemClick, _cell.data);
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BagWindow);
            return;
        }
        if (mode == HKPackDefine.Style.Inlay_Stone)
        {
            // 选中的宝石镶到镶嵌界面选中的孔上
            forge.inlayStone = _cell.data;
            // inlayStone is set before the inlay button event is broadcast, so it is in place when
            // listeners run.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BagWindow);
            HKEventSystem.getInstance().broadcastEvent((int)HKUIDefine.WindowMsgType.Inlay_FunBtnClick, HKPackDefine.FunBtn.InlayBtn);
            return;
        }
        // The tips window type depends on the item, and both tips components are checked because
        // the opened window may carry either one.
        GameObject win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKItemDefine.GetItemTipsByItemType(_cell.data.itemModel), false);
        HKEquipItemTipsWindow equipTips = win.GetComponent<HKEquipItemTipsWindow>();
        if (equipTips != null)
        {
            equipTips.setItemData(_cell.data);
        }
        CommonItemTipsWindow commonTips = win.GetComponent<CommonItemTipsWindow>();
        if (commonTips != null)
        {
            commonTips.setItemData(_cell.data);
        }
    }

    public override void addItem(HKItemDataL _item)
    {
        // Each change rebuilds the full list rather than one cell, since both the filtered set and
        // the sort order can change.
        Refresh();
    }

    public override void updateItem(HKItemDataL _item)
    {
        Refresh();
    }

    public override void removeItem(short _postion)
    {
        Refresh();
    }

    public override void exchangeItem(HKItemDataL _from, short _fromPos, HKItemDataL _to, short _toPos)
    {
        Refresh();
    }
}
