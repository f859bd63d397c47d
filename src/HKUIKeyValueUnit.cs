/*
 * Key-value row whose setters write straight into the assigned label, icon and slider fields.
 */
using UnityEngine;

/// <summary>
/// 一行"名称-数值"显示单元, 可带图标和进度条
/// </summary>
public class HKUIKeyValueUnit : MonoBehaviour
{
    public UILabel Key;
    public UILabel Value;
    public UISprite Icon;
    public UISlider Proc;

    public void SetData(string _key, string _value, string _iconName = null)
    {
        Key.text = _key;
        Value.text = _value;
        // A null or empty name keeps the current sprite.
        if (!string.IsNullOrEmpty(_iconName))
        {
            Icon.spriteName = _iconName;
        }
    }

    /// <summary>
    /// Changes only the value text, for updates after SetData.
    /// </summary>
    public void SetValue(string _value)
    {
        Value.text = _value;
    }

    public void SetIconColor(Color _color)
    {
        Icon.color = _color;
    }

    public void SetProc(float _proc)
    {
        Proc.value = _proc;
    }
}
