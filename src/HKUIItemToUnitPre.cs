/*
 * Sets up one entry with an icon, a name, a text and an optional click action. With an action, the
 * close tip is hidden and the object's name gets a "0" prefix; without one, the button is hidden
 * and the prefix is "1". OnClick is the NGUI click message and runs the stored action.
 */
using System;
using UnityEngine;

public class HKUIItemToUnitPre : MonoBehaviour 
{
    public UISprite Icon;

    public UILabel NameLabel;
    public UILabel TextLabel;
    public UIButton toButton;
    public UILabel CloseTip;

    public UIAtlas[] atlas;

    private Action onClick;

    public void UpdateInfo(String _iconName,String _name,String _text,Action _onClick)
    {
        if(Icon!=null)
        {
            Icon.spriteName = _iconName;
            // Every atlas is checked, so when several hold the sprite the last one in the array
            // wins; if none holds it, Icon keeps its current atlas.
            foreach (UIAtlas item in atlas)
            {
                if(item.GetSprite(_iconName)!=null)
                {
                    Icon.atlas = item;
                }
            }
        }
        if(NameLabel!=null)
        {
            NameLabel.text = _name;
        }
        if(TextLabel!=null)
        {
            TextLabel.text = _text;
        }
        if(_onClick!=null)
        {
            onClick = _onClick;
            if(CloseTip!=null)
            {
                CloseTip.gameObject.SetActive(false);
            }
            // The prefix is added on every call, so calling UpdateInfo twice on the same object
            // stacks two prefixes.
            this.gameObject.name = "0"+this.gameObject.name;
        }
        else
        {
            if(toButton!=null)
            {
                toButton.gameObject.SetActive(false);
            }
            this.gameObject.name = "1"+this.gameObject.name;
        }
    }

    void OnClick()
    {
        if(onClick!=null)
        {
            onClick();
        }
    }
}
