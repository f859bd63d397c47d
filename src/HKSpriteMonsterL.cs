/*
 * Adds a forced run to a monster. RunForce sets a flag and the run action, and each Update moves
 * the monster toward moveTargetTransform at runSpeed. Once it is within 0.1 units it stops and
 * idles.
 */
using UnityEngine;

/// <summary>
/// 怪物：可强制跑向一个目标
/// </summary>
public class HKSpriteMonsterL : HKSpriteL
{
    public bool isWorldMonster;             //世界BOSS/世界怪
    public Transform moveTargetTransform;   //强制跑向的目标
    private bool isRunForce;

    //强制跑向 moveTargetTransform
    public void RunForce()
    {
        isRunForce = true;
        ActionPlayAction.PlayActionByName("STATE_RUN.run");
    }

    public override void Update()
    {
        base.Update();
        // A null target or death pauses the run without clearing the flag, so the run resumes once
        // a target is set or the monster revives.
        if (!isRunForce || isDead || moveTargetTransform == null) return;
        HKTransform.position = Vector3.MoveTowards(HKTransform.position, moveTargetTransform.position, runSpeed * Time.deltaTime);
        if (Vector3.Distance(HKTransform.position, moveTargetTransform.position) < 0.1f)
        {
            isRunForce = false;
            IdleForce();
        }
    }
}
