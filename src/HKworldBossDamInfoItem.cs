/*
 * Writes a name and a value string into two labels, skipping any label left unassigned.
 */
using UnityEngine;

public class HKworldBossDamInfoItem : MonoBehaviour
{

    public UILabel Name;
    public UILabel Value;

    public void SetData(string _name, string _value)
    {
        if (Name != null)
        {
            Name.text = _name;
        }
        if (Value != null)
        {
            Value.text = _value;
        }
    }
}
