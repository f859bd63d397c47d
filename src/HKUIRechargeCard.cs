/*
 * Shows one recharge option card. SetData copies the item's icon, name, description and price into
 * the widgets and toggles the ring particle; a click passes the stored item to the recharge
 * manager's buy call.
 */
using UnityEngine;

public class HKUIRechargeCard : MonoBehaviour 
{

	public UISprite IconUiSprite;
	public UILabel  PriceUiLabel;
	public UILabel  NameUiLabel;
	public UILabel  DesUiLabel;
    public ParticleSystem roundPar;

	private HKRechargeDefine.RechargeItemData data;
	public void SetData(HKRechargeDefine.RechargeItemData _data)
	{
        this.data = _data;
		IconUiSprite.spriteName = data.Icon;
		NameUiLabel.text        = data.Name;
		DesUiLabel.text         = data.Des;
        PriceUiLabel.text       = data.Price;
        if (data.is_show_par == true)
        {
            roundPar.gameObject.SetActive(true);
        }
        else
        {
            roundPar.gameObject.SetActive(false);
        }
	}

	public void OnClick()
	{
		// Clicks that arrive before SetData are ignored.
		if(data == null)
		{
			return;
		}
		HKSingletonMonoBehaviour<HKRechargeManager>.GetInstance().OnBuy(data);
	}
}
