/*
 * Tracks which modules are still locked. The lock list starts with every module in
 * HKModuleOpenManager's table. IsOpen treats any module not in the list as open and can show the
 * unlock level for a locked one.
 */
using System.Collections.Generic;

/// <summary>
/// 模块开放状态: 功能开放表里的模块开始都锁着, 服务器通知开放后移出锁定列表并等待播放开放特效
/// </summary>
public class HKModuleOpenDataManager : HKSingletonMonoBehaviour<HKModuleOpenDataManager>
{
    /// <summary>
    /// 是否在菜单打开时播放模块开放特效
    /// </summary>
    public static bool IsShowOpenEffect = true;

    /// <summary>
    /// Filled when this component is created, so the module table is read at that point.
    /// </summary>
    public List<HKModuleDefine.moduleType> lockModuleList = new List<HKModuleDefine.moduleType>(HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().Data.Keys);
    public List<HKModuleDefine.moduleType> waitShowEffectList = new List<HKModuleDefine.moduleType>();
    /// <summary>
    /// 不在菜单上显示的模块
    /// </summary>
    public List<HKModuleDefine.moduleType> invisibleList = new List<HKModuleDefine.moduleType>();

    public List<HKModuleDefine.moduleType> GetLockModuleList()
    {
        // Returns the live list, so a caller's changes alter the lock state.
        return lockModuleList;
    }

    public bool IsOpen(HKModuleDefine.moduleType _type)
    {
        return IsOpen(_type, false);
    }

    /// <summary>
    /// 模块是否已开放; 未开放且 _showTip 时提示开放等级
    /// </summary>
    public bool IsOpen(HKModuleDefine.moduleType _type, bool _showTip)
    {
        // Modules missing from the table were never added to the list, so they count as open.
        if (!lockModuleList.Contains(_type))
        {
            return true;
        }
        if (_showTip)
        {
            Table_ModuleOpenModel model = HKSingletonMonoBehaviour<HKModuleOpenManager>.GetInstance().GetModuleOpenDataByModuleId(_type);
            // Names the module and its unlock level, or shows a generic text when the table has no
            // row.
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg(model != null ? string.Format("{0} unlocks at Lv.{1}", model.model_name_i18n, model.unlock_level) : "Not yet unlocked", false);
        }
        return false;
    }
}
