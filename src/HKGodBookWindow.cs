/*
 * Window whose OnOpen and OnClose defer to HKUIWindowBase; it also declares a three-value MyState
 * enum.
 */
using UnityEngine;

public class HKGodBookWindow : HKUIWindowBase
{
	public UIButton ShouJiButton;

	public override void OnOpen()
	{
		base.OnOpen();
	}

	public override void OnClose()
	{
		base.OnClose();
	}

    public enum MyState
    {
        Normal,
        Upgradeing,
        ApplyUpgrade
    }

	public void SetShouJiButton()
	{
	}

	public void ShouJiOnClick()
	{
	}
}
