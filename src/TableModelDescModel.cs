/// <summary>
/// 功能说明表的一行
/// </summary>
public class TableModelDescModel
{
    public int id;
    public string content_i18n;
}
