/*
 * ScriptableObject asset holding newbie guide step rows in a serialized list.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 新手引导步骤表资源(guide_newbie): 每条引导的各小步
/// </summary>
public class HKTableGuideNewbie : ScriptableObject
{
    public List<HKGuideBaseModel> Datas = new List<HKGuideBaseModel>();
}
