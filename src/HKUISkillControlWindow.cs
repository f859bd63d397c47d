/// <summary>
/// 战斗技能按钮界面: 按英雄当前已装备的技能刷新按钮
/// </summary>
public class HKUISkillControlWindow : HKUIWindowBase
{
    public UIButton[] skillButtons;

    public void RefreshSkill()
    {
        OnUpdateInfo();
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
