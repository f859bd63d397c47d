/*
 * Fills one row of the rift profit list from its model: a head icon chosen by job, name, grade,
 * fighting power, and one minutes label per profit slot.
 */
using UnityEngine;

public class HKRiftProfitTipsItem:MonoBehaviour
{
    public UISprite spriteIcon;
    public UILabel labelName;
    public UILabel labelGrade;
    public UILabel labelFightingNum;
    public UILabel[] labelProfitTimes;

    /// <summary>
    ///  设置时空裂隙收益列表
    /// </summary>
    /// <param name="_model"></param>
    public void SetData(RiftProfitTipsItemModel _model)
    {
        string icon = HKIconDefine.getHeadIconByOcc(_model.job);
        HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON, icon);
        labelName.text = _model.MemberName;
        labelGrade.text = _model.grade.ToString();
        labelFightingNum.text = _model.fightNum.ToString();
        int labelIndex = 0;
        for (int i = 0; i < labelProfitTimes.Length; i++)
        {
            // Labels are filled in reverse key order. With 3 labels, label 0 shows key 3 and label
            // 2 shows key 1, and a missing key shows 0.
            labelIndex = labelProfitTimes.Length - i;
            labelProfitTimes[i].text = string.Format("[2fdcd6]{0}[-] [7eadb8]minutes[-]", _model.profitTime.ContainsKey(labelIndex) ? _model.profitTime[labelIndex] : 0 );
        }
    }
}
