/// <summary>
/// 战斗技能按钮界面: 按英雄当前已装备的技能刷新按钮
/// </summary>
public class HKUISkillControlWindow : HKUIWindowBase
{
    public UIButton[] skillButtons;

    /// <summary>
    /// Reruns OnUpdateInfo, which enables every skill button while the hero is alive and disables
    /// them all once it is dead.
    /// </summary>
    public void RefreshSkill()
    {
        OnUpdateInfo();
    }

    /// <summary>
    /// 普攻按钮：攻击锁定的目标
    /// </summary>
    public void OnAttackClick()
    {
        HKHeroL hero = HKSpriteManager.GetInstance().Hero;
        // The attack is skipped when no target is locked or the locked target is already dead.
        if (hero.lockTarget != null && !hero.lockTarget.IsDead())
        {
            hero.AttackTarget(hero.lockTarget);
        }
    }

    /// <summary>
    /// 伤害统计(调试)窗口
    /// </summary>
    public void OnDamDebugClick()
    {
        HKUIManager.GetInstance().OpenWindow(HKUIDefine.WindowType.DamDebugWindow, false);
    }

    public override void OnUpdateInfo()
    {
        base.OnUpdateInfo();
        for (int i = 0; i < skillButtons.Length; i++)
        {
            skillButtons[i].isEnabled = !HKSpriteManager.GetInstance().Hero.IsDead();
        }
    }
}
