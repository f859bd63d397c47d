/// <summary>
/// 升级新开启的一个技能(技能开启提示用)
/// </summary>
public class OpenSkillItem
{
}
