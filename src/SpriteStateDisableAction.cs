/// <summary>
/// 角色的状态禁挂技能
/// </summary>
public class SpriteStateDisableAction
{
    /// <summary>
    /// 角色状态的ID
    /// </summary>
    public int Id;
    /// <summary>
    /// 状态的名称
    /// </summary>
    public string Name;
    /// <summary>
    /// 角色状态禁止的行为集合
    /// </summary>
    public HKSpriteDefine.HKDisableAction[] DisableActions;

    /// <summary>
    /// 是否包含了某种禁止行为枚举
    /// </summary>
    /// <param name="_action"></param>
    /// <returns></returns>
    public bool Contains(HKSpriteDefine.HKDisableAction _action)
    {
        // A null list blocks nothing.
        if (DisableActions != null)
        {
            foreach (var item in DisableActions)
            {
                if (item == _action)
                {
                    return true;
                }
            }
        }
        return false;
    }

}
