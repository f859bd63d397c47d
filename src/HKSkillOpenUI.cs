/*
 * Collects newly opened skills through SetOpenSkillData and empties the list on close, so each
 * opening starts fresh.
 */
using System.Collections.Generic;

/// <summary>
/// 新技能开启提示窗口：升级时收集新开的技能，有技能才打开
/// </summary>
public class HKSkillOpenUI : HKUIWindowBase
{
    public List<OpenSkillItem> skillList = new List<OpenSkillItem>();

    public void SetOpenSkillData(OpenSkillItem _item)
    {
        skillList.Add(_item);
    }

    public override void OnClose()
    {
        base.OnClose();
        skillList.Clear();
    }
}
