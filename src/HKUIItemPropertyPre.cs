/*
 * Fills one property row of the item panel: the icon and display name come from the property type
 * looked up by key, and the value from strValue. Each label is optional, and keys 500 to 507 get a
 * percent sign added after the value.
 */
using UnityEngine;

public class HKUIItemPropertyPre: MonoBehaviour 
{
    public UISprite IconUiSprite;
    public UILabel NameUiSprite;
    public UILabel ValueUiSprite;

    public void Init(HKProperty _property)
    {
        HKPropertyType pt = HKSpritePropertyDefine.GetPropertyType(_property.propertyKey);
        if(IconUiSprite!=null)
        {
            IconUiSprite.spriteName = HKSpritePropertyDefine.GetPropertyIconName(pt.key);
        }
        if(NameUiSprite!=null)
        {
            NameUiSprite.text = pt.keyname;
        }
        if(ValueUiSprite!=null)
        {
            ValueUiSprite.text = _property.strValue;
        }
        // The percent sign is appended after the value, e.g. "12" becomes "12%".
        switch(_property.propertyKey)
        {
            case 500:
            case 501:
            case 502:
            case 503:
            case 504:
            case 505:
            case 506:
            case 507:
                ValueUiSprite.text += "%";
                break;
                
        }
    }
}
