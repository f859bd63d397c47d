/*
 * Shows an unlock popup with a title, name and icon, and ignores Return until two seconds after
 * each SetData call.
 */
using UnityEngine;
using DG.Tweening;

public class HKUITurnedSpellUnLockWindow : MonoBehaviour {

    //每次弹板的数据
    public UILabel TitleUiLabel;
    public UILabel NameUiLabel;
    public UISprite IconUiSprite;


    bool CanReutrn = false;
    /// <summary>
    ///  每次弹板赋值
    /// </summary>
    public void SetData(string _title,string _name,string _iconName)
    {
        TitleUiLabel.text = _title;
        NameUiLabel.text = _name;
        IconUiSprite.spriteName = _iconName;
        CanReutrn = false;
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(2.0f, () => {
            CanReutrn = true;
        });
    }

    public void Return()
    {
        // Until the delayed callback has run, Return does nothing and the window stays open.
        if (CanReutrn)
        {
            this.gameObject.SetActive(false);
        }
    }
}
