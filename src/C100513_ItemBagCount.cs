public class C100513_ItemBagCount
{
    public static void parseData()
    {
        // 此协议的数据在本程序中没有读取者 (this reply's data has no reader in this program).
    }
}
