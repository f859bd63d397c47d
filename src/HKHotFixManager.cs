using System.Collections.Generic;

/// <summary>
/// 热更环境: keeps the hot-fix items the code registers. This build has no script runtime, so an
/// item's script is recorded, not run.
/// </summary>
public class HKHotFixManager : HKSingletonMonoBehaviour<HKHotFixManager>
{
    public bool isInit = false;
    public List<HKHotFixItem> items = new List<HKHotFixItem>();

    public void InitHotFixEvn()
    {
        if (isInit)
        {
            return;
        }
        isInit = true;
        HKDebug.Log("初始化热更环境", "g", "HKDEBUG");
    }
}
