/*
 * Shows the detail panel for an item id: an icon with the owned count and a level line, then
 * equipment properties, rune, magic attributes and description, stacked from top to bottom. Init
 * looks up the item, resets totalHeight and runs the section builders in a fixed order. Each
 * builder places its root at -totalHeight and adds its own height, so changing the call order
 * changes the layout. OnOpen moves the window under the dialog UI root, and OnClose calls an
 * optional OnWinClose callback. An unknown item id closes the bag window and leaves the panel
 * unfilled.
 */
using System.Collections.Generic;
using UnityEngine;
using System.Collections.Generic;

public class HKUIItemInfomationWindow : HKUIWindowBase
{
    public delegate void OnWinCloseDelegate();
    public UIProgressBar properessBar;
    public UITable table;
    public HKMaterialItem MaterialItem;
    public UILabel itemLvLabel;

    public GameObject propertyInfo;
    public UIGrid PropertyGrid;
    public HKUIItemPropertyPre propertyPrefab;
    public UILabel jobLabel;
    public UILabel lvLabel;

    public GameObject descInfo;
    public UILabel itemDescLabel;

    public GameObject runeInfo;
    public UILabel runeTipLabel;
    public UILabel runeTitleLabel;
    public UILabel runeDescLabel;

    public GameObject magicInfo;
    public UILabel magicTipLabel;
    public UIGrid magic_items;
    public UILabel[] Magic_title;
    public UILabel[] Magic_value;
    private HKItemDataBase currentItemModel;
    private int itemKind = -1;
    /// <summary>
    /// Running downward offset, in local units, at which the next section is placed; Init resets it
    /// to 0.
    /// </summary>
    private float totalHeight;
    public OnWinCloseDelegate OnWinClose;

    public override void OnOpen()
    {
        // Reparenting and relayering happen only when the window is not already under the dialog
        // root, so later opens skip the walk over the children; if the root is not found, the
        // layer is still changed.
        if (transform.parent.name != "HKDialogUI Root(2D)")
        {
            GameObject nguiRoot = GameObject.Find("HKDialogUI Root(2D)");
            if (nguiRoot != null)
            {
                transform.parent = nguiRoot.transform;
            }

            List<Transform> list = HKFindTools.GetAllChildren(transform);
            foreach (Transform temp in list)
            {
                // Applies the dialog layer to each transform that HKFindTools.GetAllChildren
                // returns.
                temp.gameObject.layer = LayerMask.NameToLayer("UIDiaLog");
            }
        }
        base.OnOpen();
    }

    public override void OnClose()
    {
        base.OnClose();
        if (OnWinClose != null)
        {
            // Called after the base close has run.
            OnWinClose();
        }
    }

    public void Init(int _itemId)
    {
        // The short form shows no rune (ids of 0 or less take the no-rune branch) and no magic
        // attributes.
        Init(_itemId, 0, 0, 0, null);
    }

    public void Init(int _itemId, int runeId, int runeLevel, int runeOdds, List<HKProperty> listPro)
    {
        // Returning here stops every section from reading a null model.
        if (!GetItemModel(_itemId))
        {
            return;
        }
        totalHeight = 0;
        ShowBaseInfo();
        ShowProperty();
        ShowRuneInfo(runeId, runeLevel, runeOdds);
        ShowMagicInfo(listPro);
        ShowDescInfo();
        // The bar is set to 0 after a 0.02-second delay through HKToolsUtil rather than at once.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.02f, () =>
        {
            properessBar.value = 0;
        });
    }

    private bool GetItemModel(int _itemId)
    {
        currentItemModel = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(_itemId);
        if (currentItemModel == null)
        {
            itemKind = -1;
            HKDebug.Error("找不到物品:" + _itemId, "HKDEBUG");
            // On a missing id, kind becomes -1 and the bag window is closed.
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.BagWindow, true);
            return false;
        }
        itemKind = currentItemModel.kind;
        return true;
    }

    private void ShowBaseInfo()
    {
        jobLabel.gameObject.SetActive(false);
        if (MaterialItem != null)
        {
            // A new HKItemDataL is built just for the icon, with its count read from where each
            // kind is kept: hero gold for kind 1, GetAllDiamond for 22, mercenary data for 23,
            // mount data for 28, and the bag count for any other kind.
            HKItemDataL itemModel = new HKItemDataL();
            itemModel.itemModel = currentItemModel;
            itemModel.itemModelId = currentItemModel.id;
            itemModel.grade = (byte)currentItemModel.grade;
            if (currentItemModel.kind == 1)
            {
                // With no Hero the count stays at its default.
                if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero != null)
                    itemModel.num = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.gold;
            }
            else if (currentItemModel.kind == 22)
            {
                if (HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero != null)
                    itemModel.num = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.GetAllDiamond();
            }
            else if (currentItemModel.kind == 23)
            {
                int num = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().GetMercenHunNumForItemId(itemModel.itemModelId);
                itemModel.num = (short)num;
            }
            else if (currentItemModel.kind == 28)
            {
                itemModel.num = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().GetNumByItemId(itemModel.itemModelId);
            }
            else
            {
                int num = HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getCountByItemModelId(itemModel.itemModel.id);
                itemModel.num = (short)num;
            }
            MaterialItem.SetData(itemModel);
            // Kind 4 always shows level 1; equipment also shows the occupation name taken from
            // occupation_limit.
            if (currentItemModel.kind == 4)
            {
                itemLvLabel.text = string.Format("[7eadb8]Require:Lv.[c7e8ef]{0}[-][-]", 1);
                lvLabel.text = "[7eadb8]Lv.[c7e8ef]1[-][-]";
            }
            else if (currentItemModel.IsEquip())
            {
                itemLvLabel.text = string.Format("[7eadb8]Require:Lv.[c7e8ef]{0}[-][-]", currentItemModel.grade_limit);
                lvLabel.text = "[7eadb8]Lv.[-][c7e8ef]" + currentItemModel.grade_limit + "[-]";
                jobLabel.gameObject.SetActive(true);
                jobLabel.text = "【" + HKSpriteDefine.GetOccName((HKSpriteDefine.HKPlayerState)currentItemModel.occupation_limit) + "】";
            }
            else
            {
                itemLvLabel.text = string.Format("[7eadb8]Require:Lv.[c7e8ef]{0}[-][-]", currentItemModel.grade_limit);
                lvLabel.text = "[7eadb8]Lv.[-][c7e8ef]" + currentItemModel.grade_limit + "[-]";
            }
        }
    }

    private void ShowDescInfo()
    {
        if (itemDescLabel != null)
        {
            // The description goes last, at the offset the earlier sections have built up.
            itemDescLabel.transform.localPosition = new Vector3(0, totalHeight * -1, 0);
            itemDescLabel.text = "[7eadb8]" + currentItemModel.des_i18n + "[-]";
            if (!string.IsNullOrEmpty(itemDescLabel.text))
            {
                // Adds the label height plus a 20-unit gap.
                totalHeight += itemDescLabel.height + 20;
            }
        }
    }

    private void ShowProperty()
    {
        // Rows from an earlier Init are destroyed before new ones are added.
        List<Transform> listTrans = PropertyGrid.GetChildList();
        foreach (Transform t in listTrans)
        {
            NGUITools.Destroy(t.gameObject);
        }

        int count = 0;
        // Base and fashion properties go into the same grid, and both blocks move propertyInfo to
        // the same offset.
        if (currentItemModel.IsEquip())
        {
            if (currentItemModel.baseProperty != null)
            {
                propertyInfo.transform.localPosition = new Vector3(0, totalHeight * -1, 0);
                propertyInfo.SetActive(true);
                foreach (HKProperty property in currentItemModel.baseProperty)
                {
                    GameObject temp = NGUITools.AddChild(PropertyGrid.gameObject, propertyPrefab.gameObject);
                    HKUIItemPropertyPre tempPro = temp.GetComponent<HKUIItemPropertyPre>();
                    tempPro.Init(property);
                    temp.SetActive(true);
                    count++;
                }
            }
            if (currentItemModel.fashionProperty != null)
            {
                propertyInfo.transform.localPosition = new Vector3(0, totalHeight * -1, 0);
                propertyInfo.SetActive(true);
                foreach (HKProperty property in currentItemModel.fashionProperty)
                {
                    GameObject temp = NGUITools.AddChild(PropertyGrid.gameObject, propertyPrefab.gameObject);
                    HKUIItemPropertyPre tempPro = temp.GetComponent<HKUIItemPropertyPre>();
                    tempPro.Init(property);
                    temp.SetActive(true);
                    count++;
                }
            }
            PropertyGrid.Reposition();
            // Each grid row holds two cells, so the height is rows × cellHeight + 20. Example: 5
            // properties with cellHeight 30 give ceil(2.5) = 3 rows, so 110; an equipment item
            // with no properties still adds 20.
            totalHeight += PropertyGrid.cellHeight * Mathf.CeilToInt(count / 2f) + 20;

        }
        else
        {
            // A non-equipment item hides the section and adds no height.
            propertyInfo.SetActive(false);
        }
    }

    private void ShowRuneInfo(int runeId, int runeLevel, int runeOdds)
    {
        // The rune root moves to the current offset even when it shows nothing.
        runeInfo.transform.localPosition = new Vector3(0, totalHeight * -1, 0);

        if (runeId <= 0)
        {
            runeTitleLabel.enabled = false;
            runeDescLabel.enabled = false;

            // With no rune, only kind 10 at grade 5 or above shows the tip, which takes 60 units.
            if (currentItemModel.kind == 10 && currentItemModel.grade >= 5)
            {
                runeTipLabel.enabled = true;
                totalHeight += 60;
            }
            else
            {
                runeTipLabel.enabled = false;
            }
        }
        else
        {
            ItemRuneRandom itemRuneRandom = HKSingletonMonoBehaviour<HKItemRunneRandomDataManager>.GetInstance().GetItemRuneRandomDataById(runeId);
            // A rune id with no table row shows the tip instead and also takes 60.
            if (itemRuneRandom == null)
            {
                runeTitleLabel.enabled = false;
                runeDescLabel.enabled = false;
                runeTipLabel.enabled = true;
                totalHeight += 60;
            }
            else
            {
                runeTitleLabel.enabled = true;
                runeDescLabel.enabled = true;
                runeTipLabel.enabled = false;
                HKSpellDataBase spell = HKSingletonMonoBehaviour<HKSpellDataManager>.GetInstance().GetSpellDataById(itemRuneRandom.skill_id);
                HKBuffData buff = HKSingletonMonoBehaviour<HKBuffDataManager>.GetInstance().GetBuffDataById(itemRuneRandom.buff_id, runeLevel);
                // des_i18n is used as the format string: {0} takes the skill name, {1} the rune
                // level and {2} the buff name, each wrapped in colour tags.
                runeTitleLabel.text = string.Format("[7eadb8]" + itemRuneRandom.des_i18n + "[-]", "[77e8ef]" + spell.skill_name_i18n + "[-]", "[77e8ef]" + runeLevel + "[-]", "[77e8ef]" + buff.name_i18n + "[-]");
                runeDescLabel.text = "[7eadb8]" + buff.name_i18n + ":" + buff.buff_des_i18n + "[-]";
                // Puts the description 20 units below the title, keeping its x and z. Example:
                // title height 40 gives y = -60; with a description height of 30, totalHeight
                // grows by 60 + 30 + 40 = 130.
                runeDescLabel.transform.localPosition = new Vector3(runeDescLabel.transform.localPosition.x, runeTitleLabel.height * -1 - 20, runeDescLabel.transform.localPosition.z);
                totalHeight += Mathf.Abs(runeDescLabel.transform.localPosition.y) + runeDescLabel.height + 40;
            }
        }
    }

    private void ShowMagicInfo(List<HKProperty> listPro)
    {
        magicInfo.transform.localPosition = new Vector3(0, totalHeight * -1, 0);
        // An empty list and a null list are handled alike.
        if (listPro == null || listPro.Count == 0)
        {
            magic_items.gameObject.SetActive(false);
            // The tip shows only for kind 10 with grade_limit at least 30 and grade at least 3,
            // and then adds 60.
            if (currentItemModel.kind == 10 && currentItemModel.grade_limit >= 30)
            {
                if (currentItemModel.grade >= 3)
                {
                    totalHeight += 60;
                    magicTipLabel.enabled = true;
                }
                else
                {
                    magicTipLabel.enabled = false;
                }
            }
            else
            {
                magicTipLabel.enabled = false;
            }
        }
        else
        {
            magicTipLabel.enabled = false;
            magic_items.gameObject.SetActive(true);
            HKProperty info;
            HKPropertyType propertyType;
            // The loop runs over Magic_title and indexes Magic_value in parallel, so Magic_value
            // must be at least as long. Slots beyond the list are hidden through the value label's
            // parent, and list entries beyond the slots are not shown.
            for (int i = 0; i < Magic_title.Length; i++)
            {
                if (i < listPro.Count)
                {
                    Magic_value[i].transform.parent.gameObject.SetActive(true);
                    info = listPro[i];
                    propertyType = HKSpritePropertyDefine.GetPropertyType(info.propertyKey);
                    Magic_title[i].text = propertyType.keyname;
                    Magic_value[i].text = info.strValue;
                    // double.Parse throws FormatException if strValue is not numeric. The quality
                    // colour depends on grade_limit, the key and the value, and is applied to both
                    // labels.
                    Color c = HKItemDefine.GetMagicQuality((int)currentItemModel.grade_limit, info.propertyKey, double.Parse(info.strValue));
                    Magic_value[i].color = c;
                    Magic_title[i].color = c;
                }
                else
                {
                    Magic_value[i].transform.parent.gameObject.SetActive(false);
                }
                // Repositions on every pass, so the grid is laid out for the visible rows before
                // the height is measured below.
                magic_items.Reposition();
            }
            // This height comes from the bounds of the visible magic rows.
            totalHeight += NGUIMath.CalculateRelativeWidgetBounds(magic_items.transform).size.y + 40;
        }
    }
}
