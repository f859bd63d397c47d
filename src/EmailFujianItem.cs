/// <summary>
/// 邮件附件：物品id和数量
/// </summary>
public class EmailFujianItem
{
    public int itemId;
    public int num;
}
