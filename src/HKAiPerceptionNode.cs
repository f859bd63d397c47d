/// <summary>
/// AI感知节点基类
/// </summary>
public class HKAiPerceptionNode
{
    /// <summary>
    /// Kinds of perception; HKAi_Behavior.GetPerceptionNode finds nodes by this value.
    /// </summary>
    public enum PerceptionType
    {
        被攻击次数,
    }

    public PerceptionType type;
    public HKSpriteL owner;

    /// <summary>
    /// Subclasses pass their own kind here.
    /// </summary>
    public HKAiPerceptionNode(PerceptionType _type, HKSpriteL _owner)
    {
        type = _type;
        owner = _owner;
    }

    //主人受到攻击
    public virtual void OnInjured(HKAttackParams _attackParams)
    {
    }
}
