/*
 * Runs a sprite's simple AI from two parts: an injured-times perception node made in the
 * constructor, and a hatred list of attackers. OnInjured tells every perception node first, then
 * adds the attacker to the hatred list. After Enter, each Process call turns the owner toward the
 * first living target. The nested HKAiHatred fires its enter-fight callback when the list goes
 * from empty to one target, and its exit-fight callback when pruning or Clear empties it.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 精灵AI：感知节点 + 仇恨列表，Process 每帧朝仇恨目标转向
/// </summary>
public class HKAi_Behavior
{
    /// <summary>
    /// 怪物AI总开关(网络不稳定时暂停)
    /// </summary>
    public static bool MonsterAi = true;

    public HKSpriteL owner;
    public HKAiHatred Hatred = new HKAiHatred();
    private List<HKAiPerceptionNode> subNodes = new List<HKAiPerceptionNode>();
    private bool isEnter;

    public HKAi_Behavior(HKSpriteL _owner)
    {
        owner = _owner;
        subNodes.Add(new HKAi_Perception_injuredTimes(_owner));
    }

    public void Enter()
    {
        isEnter = true;
    }

    public void Process()
    {
        // Monsters stop when the static MonsterAi switch is off, while other sprites keep turning.
        if (!isEnter || (owner is HKSpriteMonsterL && !MonsterAi)) return;
        HKSpriteL target = Hatred.GetTarget();
        if (target != null) Rotate(target.HKTransform, 0);
    }

    public void RemoveAllSubNodes()
    {
        subNodes.Clear();
    }

    public T GetPerceptionNode<T>(HKAiPerceptionNode.PerceptionType _type) where T : HKAiPerceptionNode
    {
        // Find returns the first node of that kind; if its class is not T, the as-cast gives null.
        return subNodes.Find(n => n.type == _type) as T;
    }

    //受到攻击：通知感知节点，攻击者进入仇恨
    public void OnInjured(HKAttackParams _attackParams)
    {
        // ToArray loops over a copy, so a handler that changes subNodes, such as
        // RemoveAllSubNodes, cannot break the loop.
        foreach (HKAiPerceptionNode node in subNodes.ToArray())
        {
            node.OnInjured(_attackParams);
        }
        if (_attackParams.attacker != null) Hatred.AddTarget(_attackParams.attacker);
    }

    //转向目标
    public void Rotate(Transform _target, float _time)
    {
        // Setting y to the owner's height makes LookAt turn only about the vertical axis, with no
        // tilt.
        Vector3 pos = _target.position;
        pos.y = owner.HKTransform.position.y;
        owner.HKTransform.LookAt(pos);
    }

    /// <summary>
    /// 仇恨列表：有目标即进入战斗，清空即脱离战斗
    /// </summary>
    public class HKAiHatred
    {
        private List<HKSpriteL> targets = new List<HKSpriteL>();
        private Action onEnterFight;
        private Action onExitFight;

        public void AddEnterFightEvent(Action _event) { onEnterFight += _event; }
        public void RemoveEnterFightEvent(Action _event) { onEnterFight -= _event; }
        public void AddExsitFightEvent(Action _event) { onExitFight += _event; }
        public void RemoveExsitFightEvent(Action _event) { onExitFight -= _event; }

        public void AddTarget(HKSpriteL _target)
        {
            // Repeated targets are ignored, so enter-fight fires once per fight.
            if (targets.Contains(_target)) return;
            targets.Add(_target);
            if (targets.Count == 1 && onEnterFight != null) onEnterFight();
        }

        //第一个活着的目标，死掉的移除
        public HKSpriteL GetTarget()
        {
            // Exit-fight fires only when this call removed a target and left the list empty.
            // Example: with [A dead, B alive], A is removed and B is returned.
            if (targets.RemoveAll(t => t == null || t.IsDead()) > 0 && targets.Count == 0 && onExitFight != null) onExitFight();
            return targets.Count > 0 ? targets[0] : null;
        }

        public void Clear()
        {
            // Exit-fight fires only if there was a fight to leave.
            bool wasFighting = targets.Count > 0;
            targets.Clear();
            if (wasFighting && onExitFight != null) onExitFight();
        }
    }
}
