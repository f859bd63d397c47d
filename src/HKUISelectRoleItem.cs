/*
 * A role slot in a selection list. Given a hero, SetData shows its icon, name, level, power and
 * experience bar; given null, it hides that panel and shows a create button instead. Start hooks
 * clicks on the hero sprite and the button, and each forwards to an optional delegate the owner
 * assigns, so a hero click reports the data SetData last stored.
 */
using UnityEngine;
public class HKUISelectRoleItem : MonoBehaviour
{
    public GameObject showHeroObj;
    public UISprite spriteHero;
    public UILabel labelName;
    public UILabel labelLV;
    public UILabel labelGS;
    public UISprite spriteExp;
    public UIButton btnAddRole;
    [HideInInspector]
    public HKHeroData currData;

    #region delegate
    public delegate void OnSpriteHeroClickDelegate(HKHeroData data);
    public OnSpriteHeroClickDelegate OnSpriteHeroClick;

    public delegate void OnCreateHeroClickDelegate();
    public OnCreateHeroClickDelegate OnCreateHeroClick;
    #endregion
    void Start()
    {
        UIEventListener.Get(spriteHero.gameObject).onClick += OnSpiretHeroClick;
        EventDelegate.Add(btnAddRole.onClick, OnBtnClick);
    }

    #region clickEvent
    void OnSpiretHeroClick(GameObject go)
    {
        if (go == this.spriteHero.gameObject)
        {
            if (OnSpriteHeroClick == null)
            {
                return;
            }
            OnSpriteHeroClick(this.currData);
        }
    }
    void OnBtnClick()
    {
        // UIButton.current identifies the button that fired, so only btnAddRole raises the
        // callback.
        UIButton btn = UIButton.current;
        if (btn == this.btnAddRole)
        {
            if (OnCreateHeroClick == null)
            {
                return;
            }
            OnCreateHeroClick();
        }
    }
    #endregion

    public void SetData(HKHeroData data)
    {
        currData = data;
        bool showHeroInfo = data != null;
        showHeroObj.SetActive(showHeroInfo);
        btnAddRole.gameObject.SetActive(!showHeroInfo);
        if (!showHeroInfo)
        {
            return;
        }
        string iconName = HKIconDefine.getHeadIconByOcc(data.occupation);
        HKIconManager.SetImage(this.spriteHero, HKAtlasDefine.COMMON_ICON, iconName, false);
        labelName.text = data.m_name_i18n;
        labelLV.text = data.level.ToString();
        labelGS.text = data.power.ToString();

        // 计算经验值
        float maxW = 0.9f;
        float minW = 0.34f;
        float currW = 0f;
        // For example, 50 of 200 gives 0.25, so the bar fills 0.34 + 0.56 × 0.25 = 0.48. This maps
        // 0..1 onto 0.34..0.9.
        float currPower = ((float)data.curr_exp) / ((float)data.LvMaxExp);
        currW = minW + (maxW - minW) * currPower;
        spriteExp.fillAmount = currW;
    }
}
