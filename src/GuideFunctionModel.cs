/// <summary>
/// 变强功能菜单表的一行
/// </summary>
public class GuideFunctionModel
{
    public int id;
    /// <summary>
    /// Localized display name of the menu entry.
    /// </summary>
    public string name_i18n;
    public int type;
    public int order;       //菜单排序
}
