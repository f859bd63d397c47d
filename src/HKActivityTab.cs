/*
 * Tab button for one HKActivityData. SetData shows the tab name, clears the selection, shows
 * markGo only when time_type is 0 and syncs the tip sprite to showTip. A click forwards this tab
 * to onTabClick, and SetSelectState switches the title colour and the select sprite.
 */
using UnityEngine;

public class HKActivityTab : MonoBehaviour {

	public UILabel titleLabel;

	public UISprite normal_bg;
	public UISprite select_sp;
    public UISprite tipSp;
	public GameObject markGo;
    
    public delegate void OnTabClickDelegate(HKActivityTab _tab);
    public OnTabClickDelegate onTabClick;

    public HKActivityData vo;
    private string titleName;
	private bool isSelect;

    public void SetData(HKActivityData _data)
    {
		vo = _data;
       	SetSelectState (false);
           titleLabel.text = vo.tab_name;
		if (markGo != null) {
			markGo.SetActive (vo.time_type == 0);
		}
        CheckTip();
    }

    public void SetSelectState(bool _isSelect)
    {
		isSelect = _isSelect;

		titleLabel.color = isSelect? new Color(47/255f, 220/255f, 214/255f) : new Color(199/255f, 232/255f, 239/255f);
		if (select_sp != null) {
			select_sp.enabled = isSelect;
		}
    }

	/// <summary>
	/// NGUI sends OnClick to the object with the collider, so this runs without explicit
	/// registration.
	/// </summary>
	private void OnClick()
	{
		if (onTabClick != null) {
			onTabClick (this);
		}
	}

    public void CheckTip()
    {
        if (tipSp != null)
        {
			// tipSp is optional; a missing sprite makes both tip methods do nothing.
			tipSp.gameObject.SetActive(vo.showTip);
        }
    }

    public void ShowTip(bool _isShow)
    {
        if (tipSp != null)
        {
            tipSp.gameObject.SetActive(_isShow);
        }
    }
}
