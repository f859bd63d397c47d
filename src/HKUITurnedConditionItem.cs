/*
 * Fills one condition row: hides the finish marker, writes either the condition's own description
 * or caller-supplied text, optionally numbered, wraps it in an NGUI colour tag and stores the
 * condition's ID.
 */
using UnityEngine;
using static HKTurnedDefine;

public class HKUITurnedConditionItem : MonoBehaviour {
    public UILabel IsFinish;
    public UILabel DesUILabel;
    public int ID;
    public void SetData(HkTurnedOpenCondition _condition,int _index = -1 )
    {
        IsFinish.gameObject.SetActive(false);
        // An index of -1 means no numbering; index 3 gives "3    " followed by the text.
        if (_index == -1)
        {
            DesUILabel.text = _condition.Des;
        }
        else
        {
            DesUILabel.text = _index+"    "+_condition.Des;
        }
        DesUILabel.text = "[7eadb8]" + DesUILabel.text;
        ID = _condition.ID;
    }

    public void SetData(HkTurnedOpenCondition _condition, int _index,string _info)
    {
        IsFinish.gameObject.SetActive(false);
        if (_index == -1)
        {
            DesUILabel.text = _info;
        }
        else
        {
            DesUILabel.text = _index +"    "+_info;
        }
        DesUILabel.text = "[7eadb8]" + DesUILabel.text;
        ID = _condition.ID;
    }
}
