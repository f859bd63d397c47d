using UnityEngine;

/// <summary>
/// 引导表的一步: 第 id 条引导的第 subseq_index 小步, 高亮哪个物体、提示什么
/// </summary>
public class HKGuideBaseModel
{
    public int id;
    public int subseq_index;
    public string anchor;
    public string highlight_name;
    public string highlight_parentName;
    public string tip_font_i18n;
    public GameObject m_highlightObject;
}
