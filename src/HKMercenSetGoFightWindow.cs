/*
 * Lists the name of the mercenary kind placed in each trial battle slot. Positions come from
 * HKMercenNetData and kinds from HKMercenModelManager, and both are read again each time the
 * window opens.
 */
using System.Collections.Generic;

/// <summary>
/// 试炼之地出战佣兵窗口: 每个位置显示出战的佣兵种类
/// </summary>
public class HKMercenSetGoFightWindow : HKUIWindowBase
{
    public List<UILabel> m_slotLabels = new List<UILabel>();

    public override void OnOpen()
    {
        base.OnOpen();
        SetData();
    }

    public void SetData()
    {
        Dictionary<int, int> fighting = HKSingletonMonoBehaviour<HKMercenNetData>.GetInstance().m_shilianIndexDic;
        Dictionary<int, HKMercenModel> kinds = HKSingletonMonoBehaviour<HKMercenModelManager>.GetInstance().m_mercenOfAllKind;
        for (int i = 0; i < m_slotLabels.Count; i++)
        {
            int templateId;
            HKMercenModel model;
            // Label i shows position i+1 because positions start at 1. A missing position or an
            // unknown template shows Empty.
            if (fighting.TryGetValue(i + 1, out templateId) && kinds.TryGetValue(templateId, out model))
            {
                m_slotLabels[i].text = model.m_name_i18n;
            }
            else
            {
                m_slotLabels[i].text = "Empty";
            }
        }
    }
}
