/*
 * Counts damage dealt to one spawned test monster over a timed window, then shows the total, the
 * per-second rate and a breakdown by skill. OnOpen stores the static instance and resets
 * everything. AddMonster spawns the target and moves to Locking, and BeginCount moves to Counting
 * and records the start time. AddOneDam is called from outside with each hit; it adds hits on the
 * locked target only while Counting, and redraws after each one. StopCount goes back to Locking,
 * and ResetCount kills the target and clears all totals.
 */
using System.Collections.Generic;
using System.Globalization;
using UnityEngine;

public class HKDamDebugWindow : HKUIWindowBase
{
    /// <summary>
    /// Gates AddOneDam: only Counting accepts hits. Locking means a target exists but hits are
    /// ignored, and Waitting means there is no target.
    /// </summary>
    private MyState mState = MyState.None;

    public HKUIKeyValueUnit TotalDamunit;
    public HKUIKeyValueUnit Dps;

    public UIGrid SkillsDamRoot;
    public HKUIKeyValueUnit SkillDampre;

    public GameObject[] Windows;
    public GameObject[] Buttons;//0 Begin ； 1 Stop ； 2 Reset

    public UILabel MonsterIdUILabel;

    int TotalDam;
    float DPS;
    float BeginTime;

    HKSpriteL Target;


    public static HKDamDebugWindow instance;
    /// <summary>
    /// True only between BeginCount and StopCount; nothing in this class reads it.
    /// </summary>
    public bool IsWork = false;

    class DamUnit
    {
        public HKSpellDataBase Skill;
        public int DamNum;
    }

    /// <summary>
    /// Keyed by spell id, so each distinct skill gets one row in the breakdown.
    /// </summary>
    Dictionary<int, DamUnit> SkillsDamDict = new Dictionary<int, DamUnit>();

    public void AddOneDam(HKSpriteData _from, HKSpriteData _to, HKSpellDataBase _spellData, int _damNum)
    {
        if (mState != MyState.Counting)
        {
            return;
        }
        if (Target == null)
        {
            return;
        }
        // Compares the data reference, so hits on any other sprite are dropped even while
        // counting.
        if (Target.Data != _to)
        {
            return;
        }

        // The first hit of a spell creates an entry that also keeps the spell data, which supplies
        // the row's name; later hits only add to DamNum.
        if (SkillsDamDict.ContainsKey(_spellData.id))
        {
            SkillsDamDict[_spellData.id].DamNum += _damNum;
        }
            
        else
        {
            SkillsDamDict[_spellData.id] = new DamUnit() { DamNum = _damNum, Skill = _spellData };
        }

        TotalDam += _damNum;
        // The rate uses the whole total over the time since BeginCount: for example, 1200 damage
        // after 4 seconds gives 300.
        DPS = TotalDam / (Time.time - BeginTime);
        OnUpdateInfo();
    }



    public void AddMonster()
    {
        string str =  MonsterIdUILabel.text;

        try
        {
            // A non-numeric label makes int.Parse throw. The catch below takes any exception from
            // this block, spawn included, shows the tip and leaves the state unchanged.
            int value = int.Parse(str);
            //添加假人
            HKHeroL hero = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero;
            var man = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMonsterEnterMap(value, hero.HKTransform.position, hero.HKTransform.localEulerAngles);
            // The new behavior is entered and then all its sub-nodes are removed, leaving the
            // spawned monster with an empty behavior.
            man.Behavior = new HKAi_Behavior(man);
            man.Behavior.Enter();
            man.Behavior.RemoveAllSubNodes();

            mState = MyState.Locking;
            Target = man;
            // Switches from the setup view (Windows[0]) to the stats view (Windows[1]); ResetCount
            // switches back.
            Windows[1].gameObject.SetActive(true);
            Windows[0].gameObject.SetActive(false);

            Buttons[0].gameObject.SetActive(true);
            Buttons[1].gameObject.SetActive(false);
        }
        catch
        {
            HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("请输入正确的怪物ID", false);
            return;
        }
   
    }

    public void BeginCount()
    {
        IsWork = true;
        mState = MyState.Counting;
        // Start time for the DPS division in AddOneDam.
        BeginTime = Time.time;

        Buttons[0].gameObject.SetActive(false);
        Buttons[1].gameObject.SetActive(true);
        Buttons[2].gameObject.SetActive(false);
    }

    public void StopCount()
    {
        IsWork = false;
        // Keeps Target so counting can resume, but AddOneDam now ignores hits.
        mState = MyState.Locking;

        Buttons[0].gameObject.SetActive(false);
        Buttons[1].gameObject.SetActive(false);
        Buttons[2].gameObject.SetActive(true);
    }

    public void ResetCount()
    {
        if (Target != null)
        {
            // Removes the dummy before the reference is dropped.
            Target.Dead();
        }

        Target = null;
        
        mState = MyState.Waitting;
        // Only Buttons[0] is turned on here; the other two keep whatever state they had.
        Buttons[0].gameObject.SetActive(true);

        TotalDamunit.SetData("受伤总量：", "0");
        Dps.SetData("每秒受伤：", "0");

        Windows[1].gameObject.SetActive(false);
        Windows[0].gameObject.SetActive(true);

        HKFindTools.DestoryAllChildren(SkillsDamRoot.transform);

        SkillsDamDict.Clear();
        TotalDam = 0;
        DPS = 0;
    }

    public override void OnOpen()
    {
        instance = this;
        // Opening the window always starts from an empty, targetless state.
        ResetCount();
    }


    public override void OnUpdateInfo()
    {
        TotalDamunit.SetData("受伤总量：", TotalDam.ToString());
        Dps.SetData("每秒受伤：", DPS.ToString("F2"));

        // The whole breakdown is rebuilt from the dictionary on every hit.
        HKFindTools.DestoryAllChildren(SkillsDamRoot.transform);
        foreach (var item in SkillsDamDict.Values)
        {
            var tempObj = NGUITools.AddChild(SkillsDamRoot.gameObject, SkillDampre.gameObject);
            var tKeyValueUnit = tempObj.GetComponent<HKUIKeyValueUnit>();
            // Share of the total in invariant percent format: a skill with 300 of 1200 shows "300
            // (25.00 %)".
            var str = item.DamNum + " (" + ((float)item.DamNum/(float)TotalDam).ToString("P",CultureInfo.InvariantCulture) + ")";
            tKeyValueUnit.SetData(item.Skill.skill_name_i18n, str);
            tempObj.gameObject.SetActive(true);
        }
        // Asks the grid to lay out the new rows on its next update.
        SkillsDamRoot.repositionNow = true;
        base.OnUpdateInfo();
    }

    /// <summary>
    /// 我要我要
    /// </summary>
    enum MyState
    {
        /// <summary>
        /// 空空如也
        /// </summary>
        None,
        Waitting,
        Locking,
        /// <summary>
        /// 你倒是打啊~~~翻争我显示攻击数值
        /// </summary>
        Counting
    }
}
