using System.Collections.Generic;

/// <summary>
/// 任务目标(成长目标)数据，由服务器推送
/// </summary>
public class HKTaskTargetDataManager : HKSingletonMonoBehaviour<HKTaskTargetDataManager>
{
    public bool m_showTaskTarget;       //是否有目标要显示
    public bool m_canGetReward;         //目标达成可领奖
    public string m_targetDes = string.Empty;
    public bool m_showProgress;         //是否显示进度
    /// <summary>
    /// Current value and required total of the target, kept as a pair; shown only when
    /// m_showProgress is set.
    /// </summary>
    public int m_currentTargetValue;
    public int m_countTargetValue;
    /// <summary>
    /// 职业(-1 全职业) -> 奖励(物品id, 数量)
    /// </summary>
    public Dictionary<int, List<KeyValuePair<int, int>>> m_addGoods = new Dictionary<int, List<KeyValuePair<int, int>>>();
}
