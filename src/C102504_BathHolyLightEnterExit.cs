using HKNetCore;

/// <summary>
/// 圣光沐浴开始/结束: whether the bath is on (bool), into HKApplicationEvent.bathHolyLightActivity;
/// the main city's bath effect follows it.
/// </summary>
public class C102504_BathHolyLightEnterExit
{
    public static void parseData()
    {
        bool open = HKNetWorkMessageBack.ReadBool();
        HKApplicationEvent.bathHolyLightActivity = open;
        if (HKScene_MainCity.bathHolyLightFX != null)
        {
            HKScene_MainCity.bathHolyLightFX.SetActive(open);
        }
    }
}
