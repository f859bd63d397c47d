/// <summary>
/// 角色列表/创建角色返回的英雄数据，进入游戏后作为主角的 Data
/// </summary>
public class HKHeroData : HKSpriteData
{
    public long LvMaxExp;   //当前等级升级所需经验
}
