/*
 * Shows one limited-offer shop entry. SetData copies a HKXianshitehuiItemModel into the name,
 * grade, icon, count and price widgets and keeps it in currModel. The buy button, wired once in
 * Awake, passes that stored model to whichever OnBuyClick handler the owner assigned.
 */
using UnityEngine;

public class HKUIXianshitehuiItemItem : MonoBehaviour
{
    public UILabel m_LabelName;
    public UISprite m_Icon;
    public UISprite m_Equip_gradeLeft;
    public UILabel m_LabelGoldNum;
    public UIButton m_BtnBuy;
    public UIButton m_BuyOver;
    public UILabel labelNum;
    public UISprite m_SpriteSale;
    public UILabel m_LabelSaleNum;
    public UISprite m_SpriteYuanLine;
    public UILabel m_LabelGoldNumYuan;
    [HideInInspector]
    public HKXianshitehuiItemModel currModel;

    public delegate void OnBuyClickDelegate(HKXianshitehuiItemModel model);

    /// <summary>
    /// OnBuyClick is invoked without a null check, so the owner assigns it before the buy button
    /// can be clicked.
    /// </summary>
    public OnBuyClickDelegate OnBuyClick;
    void Awake()
    {
        EventDelegate.Add(m_BtnBuy.onClick, OnBtnClick);
    }

    void OnBtnClick()
    {
        // UIButton.current is the button whose click is being dispatched, and only m_BtnBuy is
        // wired to this handler.
        UIButton btn = UIButton.current;
        if (btn == m_BtnBuy)
        {
            OnBuyClick(currModel);
        }
    }

    /// <summary>
    /// 设置数据
    /// </summary>
    public void SetData(HKXianshitehuiItemModel _model)
    {
        currModel = _model;
        string itemName = currModel.ItemDataBase.name_i18n;
        // Names of one or two characters get two spaces after the first character, e.g. "AB"
        // becomes "A  B" and "A" becomes "A  ".
        if (itemName.Length > 2)
        {
            m_LabelName.text = itemName;
        }
        else
        {
            m_LabelName.text = string.Format("{0}  {1}", itemName.Substring(0, 1), itemName.Substring(1));
        }
        m_LabelName.color = HKItemDefine.getGradeFontColor((byte)currModel.ItemDataBase.grade);
        labelNum.text = _model.Model.item_num.ToString();
        string iconstr = HKItemDefine.getGradeImg((byte)currModel.ItemDataBase.grade);
        HKIconManager.SetImage(m_Equip_gradeLeft, HKAtlasDefine.COMMON_ICON, iconstr);
        HKIconManager.SetImage(m_Icon, HKAtlasDefine.ITEM_ICON, currModel.ItemDataBase.icon);
        SetBuyState(currModel.buyOver);
        // With a discount, the struck-through original price appears next to the discounted one,
        // which shifts to x -92. The sale badge shows 100 minus the discount, e.g. discount 80
        // gives "20%Off" after an NGUI colour tag.
        if (_model.Model.discount > 0)
        {
            m_SpriteYuanLine.gameObject.SetActive(true);
            //原始价格
            m_LabelGoldNumYuan.text = _model.Model.consume_diamond.ToString();
            // The strike line spans the original price label plus 6 units, so it follows the
            // label's width for longer numbers.
            m_SpriteYuanLine.width = m_LabelGoldNumYuan.width + 6;
            //折扣价格
            m_LabelGoldNum.text = _model.Model.discount_consume_diamond.ToString();
            m_LabelGoldNum.transform.localPosition = new Vector3(-92f, -54f, 0f);
            m_SpriteSale.color = new Color(103 / 255.0f, 8 / 255.0f, 30 / 255.0f);
            m_SpriteSale.gameObject.SetActive(true);
            m_LabelSaleNum.text = string.Format("[c7e8ef]{0}%{1}", 100 - currModel.Model.discount, "Off");
        }
        else
        {
            //这里不打折
            m_SpriteYuanLine.gameObject.SetActive(false);
            // Undiscounted rows still read discount_consume_diamond for the shown price, placed at
            // x 0.
            m_LabelGoldNum.text = _model.Model.discount_consume_diamond.ToString();
            m_LabelGoldNum.transform.localPosition = new Vector3(0f, -54f, 0f);
            m_SpriteSale.gameObject.SetActive(false);
        }

    }

    public void SetBuyState(bool _isBuyOver)
    {
        // Exactly one of the buy button and the bought-out marker is active.
        m_BtnBuy.gameObject.SetActive(!_isBuyOver);
        m_BuyOver.gameObject.SetActive(_isBuyOver);
    }
}
