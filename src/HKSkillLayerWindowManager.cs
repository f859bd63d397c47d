/*
 * Skill window holding references to the active skill page and the passive skill page.
 */
using UnityEngine;

/// <summary>
/// 技能窗口：主动技能页和被动技能页
/// </summary>
public class HKSkillLayerWindowManager : HKUIWindowBase
{
    public GameObject m_SpellLayer;
    public GameObject m_PassiveLayer;
}
