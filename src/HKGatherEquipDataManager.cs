/*
 * A singleton holding the collected-equipment entries in a dictionary with int keys.
 */
using System.Collections.Generic;

/// <summary>
/// 装备收集数据，按id保存
/// </summary>
public class HKGatherEquipDataManager : HKSingletonMonoBehaviour<HKGatherEquipDataManager>
{
    public Dictionary<int, HKGatherEquipVo> gatherEquipData = new Dictionary<int, HKGatherEquipVo>();
}
