/*
 * Holds the current trial difficulty's table row in Data, derives wave and stage experience from
 * it, and counts elapsed trial time. SkillCDTimePause starts, stops or zeroes the timer; Update
 * adds frame time only while timing and inside the trial scene.
 */
using UnityEngine;

/// <summary>
/// 试炼之地: 当前难度数据, 通关计时(网络卡顿时暂停)和经验计算
/// </summary>
public class HKShiLianManager : HKSingletonMonoBehaviour<HKShiLianManager>
{
    public HKShiLianDefine.ShiLianData Data = new HKShiLianDefine.ShiLianData();
    //本次试炼已用时间(秒), 暂停期间不计
    public float tempPassTime;
    private bool isTiming;

    public Table_ShilianModel CurrTable_ShilianModel
    {
        get { return Data.currentLvModel; }
    }

    /// <summary>
    /// 每阶段的波数(至少为1)
    /// </summary>
    public int jieDuanNum
    {
        get
        {
            Table_ShilianModel model = CurrTable_ShilianModel;
            // A missing row or a nonpositive jieduan_num gives 1, so GetExpForJieduan never
            // divides by zero.
            return model == null || model.jieduan_num <= 0 ? 1 : model.jieduan_num;
        }
    }

    /// <summary>
    /// 打到第 _round 波的波次经验
    /// </summary>
    public int GetExpForGruop(int _round)
    {
        Table_ShilianModel model = CurrTable_ShilianModel;
        return model == null ? 0 : _round * model.group_exp;
    }

    /// <summary>
    /// 打到第 _round 波的阶段经验, 每完成 jieDuanNum 波一次
    /// </summary>
    public int GetExpForJieduan(int _round)
    {
        Table_ShilianModel model = CurrTable_ShilianModel;
        // Integer division counts whole stages: with jieDuanNum 3 and _round 7, 7 / 3 = 2, giving
        // 2 * jieduan_exp.
        return model == null ? 0 : _round / jieDuanNum * model.jieduan_exp;
    }

    /// <summary>
    /// _run: 继续(true)或暂停(false)技能冷却与计时; _reset: 计时清零
    /// </summary>
    public void SkillCDTimePause(bool _run, bool _reset)
    {
        isTiming = _run;
        if (_reset)
        {
            tempPassTime = 0;
        }
    }

    void Update()
    {
        if (isTiming && CommonTools.IsInShilian())
        {
            tempPassTime += Time.deltaTime;
        }
    }
}
