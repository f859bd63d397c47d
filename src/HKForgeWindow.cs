/*
 * Drives the forge window, which shows one panel at a time: the main screen or one of the inlay,
 * growth, gem-making, smelting and suit-making panels. Each Set... method switches to its panel
 * through ShowSub and then fills that panel's slots. The growth and smelting slots both read the
 * shared HKForgeDataManager.materialList. Item add and update callbacks from the inventory go only
 * to the inlay panel. While the window is open, it listens for Inlay_ShowPack events and opens the
 * bag in the style that inlay asks for.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 锻造窗口：主界面 + 成长/镶嵌/宝石合成/熔炼/打造套装子界面
/// </summary>
public class HKForgeWindow : HKItemUpdateOrDelWindow
{
    /// <summary>从哪个窗口打开，关闭镶嵌时回到那里</summary>
    public static HKUIDefine.WindowType ComeFrome = HKUIDefine.WindowType.ForgeWindow;
    /// <summary>来源窗口的子页(装备窗口 2 为时装页)</summary>
    public static int SubUI = 0;

    public GameObject mainUI;
    /// <summary>主界面上进镶嵌的按钮</summary>
    public UIButton inlayBtn;
    public HKInlay inlay;
    public GameObject growupUI;
    public HKMaterialItem growupEquipItem;
    public List<HKMaterialItem> growupMaterialItems = new List<HKMaterialItem>();
    public GameObject gemMakeUI;
    public HKMaterialItem gemMakeItem;
    public UILabel gemMakeCountLabel;
    public GameObject smeltingUI;
    public List<HKMaterialItem> smeltingItems = new List<HKMaterialItem>();
    public GameObject makeSuitUI;
    public HKMaterialItem makeSuitItem;

    void Awake()
    {
        // The inlay button reuses ShowSub, so going into inlay hides every other panel the same
        // way the Set... methods do.
        EventDelegate.Add(inlayBtn.onClick, () => ShowSub(inlay.gameObject));
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // The inlay panel gets a reference to this window before the main screen is shown.
        inlay.Init(this);
        ShowMainUI();
        // The listener is added here and removed in OnClose, so inlay's bag requests are handled
        // only while the window is open.
        HKEventSystem.getInstance().addEventListener((int)HKUIDefine.WindowMsgType.Inlay_ShowPack, OnShowPack);
    }

    public override void OnClose()
    {
        base.OnClose();
        HKEventSystem.getInstance().removeEventListener((int)HKUIDefine.WindowMsgType.Inlay_ShowPack, OnShowPack);
    }

    /// <summary>
    /// 镶嵌要选装备或宝石: 背包按该用途(HKPackDefine.Style)打开
    /// </summary>
    private void OnShowPack(object _style)
    {
        // The bag is closed before the mode is set and then reopened, so a bag that is already
        // open comes back up with the new style.
        HKUIManager.GetInstance().CloseWindow(HKUIDefine.WindowType.BagWindow);
        // The event payload is cast to HKPackDefine.Style, so any sender must box a value of that
        // enum.
        HKPackWindow.mode = (HKPackDefine.Style)_style;
        HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.BagWindow);
    }

    // 镶嵌/摘除/开孔返回的是装备的新数据
    public override void addItem(HKItemDataL _item)
    {
        // Inlay, removal and socket-opening send back the equipment's new data, and the inlay
        // panel shows it.
        inlay.Refresh(_item);
    }

    public override void updateItem(HKItemDataL _item)
    {
        inlay.Refresh(_item);
    }

    // 锻造界面不显示背包格子, 物品移走或换位不用刷新
    public override void removeItem(short _postion)
    {
    }

    public override void exchangeItem(HKItemDataL _from, short _fromPos, HKItemDataL _to, short _toPos)
    {
    }

    /// <summary>
    /// 只显示主界面
    /// </summary>
    public void ShowMainUI()
    {
        ShowSub(mainUI);
    }

    private void ShowSub(GameObject _ui)
    {
        // Each panel is active only if it is the one passed in, so at most one is visible. Passing
        // an object that is none of the six hides them all.
        mainUI.SetActive(_ui == mainUI);
        inlay.gameObject.SetActive(_ui == inlay.gameObject);
        growupUI.SetActive(_ui == growupUI);
        gemMakeUI.SetActive(_ui == gemMakeUI);
        smeltingUI.SetActive(_ui == smeltingUI);
        makeSuitUI.SetActive(_ui == makeSuitUI);
    }

    public void SetGrowupMainEquip(HKItemDataL _equip)
    {
        ShowSub(growupUI);
        growupEquipItem.SetData(_equip);
        SetGrowupMaterials();
    }

    /// <summary>
    /// 按 HKForgeDataManager.materialList 刷新成长材料格
    /// </summary>
    public void SetGrowupMaterials()
    {
        // The slots show the shared material list as it stands now, so the list must be filled
        // before this call.
        FillItems(growupMaterialItems, HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().materialList);
    }

    public void SetInlayMainEquip(HKItemDataL _equip)
    {
        ShowSub(inlay.gameObject);
        // The second argument is always true on this path. What it does is up to HKInlay.SetEquip.
        inlay.SetEquip(_equip, true);
    }

    public void SetGemMakeMaterialGem(HKItemDataL _gem, int _count)
    {
        ShowSub(gemMakeUI);
        gemMakeItem.SetData(_gem);
        gemMakeCountLabel.text = _count.ToString();
    }

    /// <summary>
    /// 熔炼的装备即选中的材料列表
    /// </summary>
    public void SetSmeltingEquip()
    {
        ShowSub(smeltingUI);
        // Smelting has no single main equipment: the equipment to smelt is the selected material
        // list itself.
        FillItems(smeltingItems, HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().materialList);
    }

    public void SetMakeSuitEquip(HKItemDataL _equip)
    {
        ShowSub(makeSuitUI);
        makeSuitItem.SetData(_equip);
    }

    private static void FillItems(List<HKMaterialItem> _items, List<HKItemDataL> _datas)
    {
        for (int i = 0; i < _items.Count; i++)
        {
            // Slots past the end of the data are cleared with null, and data past the last slot is
            // not shown. For example, 4 slots and 2 materials fill slots 0 and 1 and clear slots 2
            // and 3.
            _items[i].SetData(i < _datas.Count ? _datas[i] : null);
        }
    }
}
