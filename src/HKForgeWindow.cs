using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 锻造窗口：主界面 + 成长/镶嵌/宝石合成/熔炼/打造套装子界面
/// </summary>
public class HKForgeWindow : HKUIWindowBase
{
    /// <summary>从哪个窗口打开，关闭镶嵌时回到那里</summary>
    public static HKUIDefine.WindowType ComeFrome = HKUIDefine.WindowType.ForgeWindow;
    /// <summary>来源窗口的子页(装备窗口 2 为时装页)</summary>
    public static int SubUI = 0;

    public GameObject mainUI;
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

    public override void OnOpen()
    {
        base.OnOpen();
        inlay.Init(this);
        ShowMainUI();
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
        FillItems(growupMaterialItems, HKSingletonMonoBehaviour<HKForgeDataManager>.GetInstance().materialList);
    }

    public void SetInlayMainEquip(HKItemDataL _equip)
    {
        ShowSub(inlay.gameObject);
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
            _items[i].SetData(i < _datas.Count ? _datas[i] : null);
        }
    }
}
