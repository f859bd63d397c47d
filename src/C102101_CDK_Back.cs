/// <summary>
/// 兑换码奖励: the items got (layout of C100514_Chest_Open_Back.ShowItems), shown in the get-item window.
/// </summary>
public class C102101_CDK_Back
{
    public static void parseData()
    {
        C100514_Chest_Open_Back.ShowItems();
    }
}
