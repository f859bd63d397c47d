using HKNetCore;

/// <summary>
/// 卸下称号: the kind (byte, 1 = property title, 2 = shown title) and the title id; if it is the
/// current one of that kind in HKTitleManager.data, it is cleared.
/// </summary>
public class C103502_TitleUninstall
{
    public static void parseData()
    {
        int type = HKNetWorkMessageBack.ReadByte();
        int id = HKNetWorkMessageBack.ReadInt();
        HKTitleSystemDefine.TitleData data = HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data;
        if (type == 1 && data.CurrentPropertyID == id)
        {
            data.CurrentPropertyID = 0;
        }
        else if (type == 2 && data.CurrentShowTitleID == id)
        {
            data.CurrentShowTitleID = 0;
        }
    }
}
