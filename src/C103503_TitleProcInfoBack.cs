/// <summary>
/// 称号进度: one title unit (layout of C103501_TitleInfoBack.ReadUnit) into HKTitleManager.data.
/// </summary>
public class C103503_TitleProcInfoBack
{
    public static void parseData()
    {
        C103501_TitleInfoBack.ReadUnit(HKSingletonMonoBehaviour<HKTitleManager>.GetInstance().data);
    }
}
