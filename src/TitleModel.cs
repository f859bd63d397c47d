/*
 * One row of the title table. Its PropertiesDict getter parses the properties column into
 * attribute id -> value on each access.
 */
using System.Collections.Generic;

/// <summary>
/// 称号表(title)的一行
/// </summary>
public class TitleModel
{
    public int id;
    public string title_name_i18n;
    public string title_desc_i18n;
    public string title_icon;
    /// <summary>有效期(秒)，0 为永久</summary>
    public int valid_time;
    /// <summary>获得条件的目标进度</summary>
    public int condition_value;
    /// <summary>属性加成 "属性id|数值"，多个以','分隔</summary>
    public string properties;

    /// <summary>
    /// properties 解析成 属性id -> 数值
    /// </summary>
    public Dictionary<int, int> PropertiesDict
    {
        get
        {
            Dictionary<int, int> dict = new Dictionary<int, int>();
            if (string.IsNullOrEmpty(properties))
            {
                return dict;
            }
            foreach (string one in properties.Split(','))
            {
                string[] parts = one.Split('|');
                int key, value;
                // Each read builds a new dictionary. For example, "1|50,2|30" gives {1:50, 2:30}.
                // Malformed pairs are skipped silently, and a repeated id keeps its last value.
                if (parts.Length == 2 && int.TryParse(parts[0], out key) && int.TryParse(parts[1], out value))
                {
                    dict[key] = value;
                }
            }
            return dict;
        }
    }
}
