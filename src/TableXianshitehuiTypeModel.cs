/// <summary>
/// 限时特惠分类表(xianshitehui_type)的一行
/// </summary>
public class TableXianshitehuiTypeModel
{
    public int id;
    public string name_i18n;
}
