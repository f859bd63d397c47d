/*
 * Item slot view. SetData fills icon, quality frame, count and gem attribute from an HKItemDataL,
 * or clears the slot when the data or its model is missing. A click anywhere on the object hands
 * this slot to OnItemClick. isBlackAndWhite persists, so each SetData reapplies the gray tint, and
 * isLock shows or hides the lock sprite along with its flag.
 */
using UnityEngine;

/// <summary>
/// 物品格子：图标、品质框、数量，点击回调
/// </summary>
public class HKMaterialItem : MonoBehaviour
{
    public delegate void OnItemClickDelegate(HKMaterialItem _item);

    public UISprite itemIco;
    public UISprite qualitySp1;
    public UILabel numLabel;
    /// <summary>宝石属性文字</summary>
    public UILabel attrLabel;
    /// <summary>空格子上的加号</summary>
    public UISprite addSp;
    public UISprite lockSp;
    public UILabel tipLabel;

    public OnItemClickDelegate OnItemClick;

    public HKItemDataL data;

    public bool isBlackAndWhite;

    private bool mIsLock;

    public bool isLock
    {
        get { return mIsLock; }
        set
        {
            mIsLock = value;
            lockSp.gameObject.SetActive(value);
        }
    }

    void Awake()
    {
        // The listener is attached in Awake, so clicks register before any SetData; with no
        // OnItemClick set, a click does nothing.
        UIEventListener.Get(gameObject).onClick += OnClickItem;
    }

    private void OnClickItem(GameObject go)
    {
        if (OnItemClick != null)
        {
            OnItemClick(this);
        }
    }

    /// <summary>
    /// 显示物品；null 清空格子
    /// </summary>
    public void SetData(HKItemDataL _data)
    {
        if (_data == null || _data.itemModel == null)
        {
            Clear();
            // Clear sets data to null, and it is then set to _data again, so a data object without
            // a model stays stored while the slot looks empty.
            data = _data;
            return;
        }
        data = _data;
        HKItemDataBase model = _data.itemModel;
        // 佣兵魂用佣兵图集
        HKIconManager.SetImage(itemIco, model.kind == (int)HKItemDataBase.HK_ITEM_KIND.KIND_MERCEN_HUN ? HKAtlasDefine.MERCEN_ICON : HKAtlasDefine.ITEM_ICON, model.icon, false);
        // The item's own grade wins when above 0; otherwise the model's grade sets the frame.
        byte grade = _data.grade > 0 ? _data.grade : (byte)model.grade;
        HKIconManager.SetImage(qualitySp1, HKAtlasDefine.COMMON_ICON, HKItemDefine.getGradeImg(grade), false);
        // A count shows only above 1, so a single item leaves the label blank.
        numLabel.text = _data.num > 1 ? _data.num.ToString() : string.Empty;
        if (model.stoneProperty != null)
        {
            HKPropertyType type = HKSpritePropertyDefine.GetPropertyType(model.stoneProperty.propertyKey);
            attrLabel.text = type.keyname + "+" + model.stoneProperty.strValue;
        }
        else
        {
            attrLabel.text = string.Empty;
        }
        // Full opacity is restored on both sprites each time an item is shown.
        itemIco.alpha = 1;
        qualitySp1.alpha = 1;
        SetBlackAndWhite(isBlackAndWhite);
    }

    public void Clear()
    {
        data = null;
        itemIco.spriteName = string.Empty;
        qualitySp1.spriteName = string.Empty;
        numLabel.text = string.Empty;
        attrLabel.text = string.Empty;
    }

    public void ShowAddSp(bool _show)
    {
        // The plus sign can show only while the slot holds no data.
        addSp.gameObject.SetActive(_show && data == null);
    }

    public void ShowAttr(bool _show)
    {
        attrLabel.gameObject.SetActive(_show);
    }

    public void ShowTip(string _tip)
    {
        tipLabel.text = _tip;
        // A null or empty tip hides the label.
        tipLabel.gameObject.SetActive(!string.IsNullOrEmpty(_tip));
    }

    /// <summary>
    /// 置灰(已领取等)
    /// </summary>
    public void SetBlackAndWhite(bool _gray)
    {
        isBlackAndWhite = _gray;
        // Gray is a half-brightness tint applied to the icon and quality frame only.
        Color c = _gray ? new Color(0.5f, 0.5f, 0.5f, 1f) : Color.white;
        itemIco.color = c;
        qualitySp1.color = c;
    }
}
