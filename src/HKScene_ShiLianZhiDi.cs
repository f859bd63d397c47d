/*
 * Trial scene state. Entry sets round back to zero and pauses skill cooldowns through
 * HKShiLianManager before base entry, and exit unpauses them.
 */
using System;

/// <summary>
/// 试炼之地场景: 记录当前波数, 进入时开始计时
/// </summary>
public class HKScene_ShiLianZhiDi : HKSceneStateBaseModel
{
    //当前波数
    public static int round;

    /// <summary>
    /// round is static, so it can be read without the scene object; it is zero right after entry.
    /// </summary>
    public static int GetRound()
    {
        return round;
    }

    public override void EnterScene(string _sceneName = null, Action _loadEndEvent = null)
    {
        round = 0;
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SkillCDTimePause(true, true);
        base.EnterScene(_sceneName, _loadEndEvent);
    }

    public override void ExitScene()
    {
        HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SkillCDTimePause(false, false);
        base.ExitScene();
    }
}
