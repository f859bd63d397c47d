/// <summary>
/// 1V1竞技场: 开放等级取功能开放表中 Pvp1V1 的解锁等级
/// </summary>
public class HKJingJiChang1V1Manager : HKSingletonMonoBehaviour<HKJingJiChang1V1Manager>
{
    public int SystemOpenLevel
    {
        get
        {
            // Read on every get, so it follows the current module-open data.
            Table_ModuleOpenModel model = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().GetModuleOpenDataByModuleId(HKModuleDefine.moduleType.Pvp1V1);
            // A missing Pvp1V1 entry in the module-open table makes the open level 0.
            return model == null ? 0 : model.unlock_level;
        }
    }
}
