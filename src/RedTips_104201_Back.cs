using HKNetCore;

/// <summary>
/// 红点提示: a short count of (module type int, show bool), each handed to
/// HKCityMainManager.ChangeShowTip.
/// </summary>
public class RedTips_104201_Back
{
    public static void parseData()
    {
        int count = HKNetWorkMessageBack.ReadShort();
        for (int i = 0; i < count; i++)
        {
            HKModuleDefine.moduleType module = (HKModuleDefine.moduleType)HKNetWorkMessageBack.ReadInt();
            HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().ChangeShowTip(module, HKNetWorkMessageBack.ReadBool());
        }
    }
}
