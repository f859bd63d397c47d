/*
 * Day tab for the carnival tab bar. The owner sets Data to the day number, receives clicks through
 * onTabClick, and toggles selection, black-out and a tip marker.
 */
using UnityEngine;

public class HKCarnivalTab : MonoBehaviour 
{
	public UISprite normalBg;
	public UISprite selectBg;
	public UILabel tagLabel;
	public UISprite tipSp;

	private bool isBlack;

	public int _data;
	public int Data
	{
		get
		{
			return _data;
		}
		set
		{
			_data = value;
			if (tagLabel != null)
				tagLabel.text = string.Format("{0} Day", _data + HKItemDefine.GetEnglishNumber(_data));
		}
	}

	public delegate void OnTabClickDelegate(HKCarnivalTab _tab);
	public OnTabClickDelegate onTabClick;

	void Awake()
	{
		if (tipSp != null)
			tipSp.enabled = false;
	}

	void  OnClick()
	{
		if (onTabClick != null)
		{
			onTabClick(this);
		}
	}

	public void SetSelectState(bool _isSelect)
	{
		if (selectBg != null)
			selectBg.enabled = _isSelect;
		// While blacked out, the label keeps its colour. Otherwise selected and unselected labels
		// get two fixed colours, written as byte values over 255.
		if (!isBlack && tagLabel != null)
			tagLabel.color = _isSelect ? new Color(47f/255, 220f/255, 214f/255) : new Color(199f/255, 232f/255, 239f/255);
	}

	public void SetBlackAndWhite(bool _isBlack)
	{
		isBlack = _isBlack;
		var color = isBlack ? Color.black : Color.white;
		normalBg.color = color;
		selectBg.color = color;
	}

	public void ShowTip(bool _isShow)
	{
		if (tipSp != null)
			tipSp.enabled = _isShow;
	}
}
