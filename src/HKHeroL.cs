/*
 * Main hero logic. Straight-line movement to a target point runs in Update, and when this object
 * is the manager's Hero, Update also checks each frame for a downed player within trigger range
 * and broadcasts open and close events as that changes. Attacking locks the target and sends the
 * attack to the server. Other members cover skill shortcuts, the follow mercenary, equipment
 * effects, the arrow under the hero's feet and clearing main-city players. HKMoveControl stops
 * movement for skills through the same StopNavTarget used on arrival.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 主角：技能快捷键、寻路、跟随佣兵、时装
/// </summary>
public class HKHeroL : HKPlayerL
{
    /// <summary>
    /// 进入副本前在主城的位置，回城时发给服务器
    /// </summary>
    public static Vector3 enterInstancePos;

    public float attackSpeed = 1;
    public float DefaultAttackDistance = 2f;
    public HKSpriteDefine.HKPlayerState currentPlayerState = HKSpriteDefine.HKPlayerState.None;
    public Dictionary<HKSpellDefine.SpellShortKey, List<HKSpellDataL>> spellShortKeys = new Dictionary<HKSpellDefine.SpellShortKey, List<HKSpellDataL>>();
    public bool isGravity = true;
    public Transform cameraAnchor;
    public GameObject dictionArrow;
    public bool isModelShow = true;

    public HKMercenL followMercenL;
    public Dictionary<int, HKMercenL> mercenLs = new Dictionary<int, HKMercenL>();
    public HKItemDataL FashionWeapon;
    public HKItemDataL FashionCoat;
    public HKItemDataL FashionWing;

    private HKMoveControl m_moveControl;
    public HKMoveControl moveControl
    {
        // Created on first access and then reused.
        get { return m_moveControl ?? (m_moveControl = new HKMoveControl(this)); }
    }
    public Vector3 m_targetPosition;
    public bool m_navToTarget;
    private float navSpeed;

    public static void ChangeEnterInstancePos(Vector3 _pos)
    {
        enterInstancePos = _pos;
    }

    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        base.Init(_spriteData, _localId);
        // The sprite's occupation value is cast straight to the player state enum.
        currentPlayerState = (HKSpriteDefine.HKPlayerState)_spriteData.occupation;
        // Keeps an existing behavior, so calling Init again does not replace the AI.
        if (Behavior == null) Behavior = new HKAi_Behavior(this);
    }

    /// <summary>
    /// 寻路：每帧向目标点移动，到达后停下
    /// </summary>
    public override void Update()
    {
        base.Update();
        // The trigger check runs only for the manager's main Hero, not other HKHeroL instances.
        if (this == HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero) CheckDeadTrigger();
        if (!m_navToTarget || isDead) return;
        // MoveTowards never overshoots. At speed 5 and a 0.02-second frame, the hero moves 0.1
        // units per frame.
        HKTransform.position = Vector3.MoveTowards(HKTransform.position, m_targetPosition, navSpeed * Time.deltaTime);
        // Arrival counts as within 0.1 units, which also stops navigation and plays idle.
        if (Vector3.Distance(HKTransform.position, m_targetPosition) < 0.1f)
        {
            StopNavTarget();
        }
    }

    /// <summary>
    /// Remembers which downed player was last reported, so events fire only when the nearest downed
    /// player changes.
    /// </summary>
    private HKSpriteL nearDead;     //碰到的倒下的队友
    private const float TRIGGER_DISTANCE = 2f;

    /// <summary>
    /// 碰撞触发：走到倒下的其他玩家身边发 OpenHeroTrigger(倒下的, 主角)，离开时发 closeHeroTrigger
    /// </summary>
    private void CheckDeadTrigger()
    {
        HKSpriteL near = null;
        foreach (HKPlayerL player in HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().otherPlayers.Values)
        {
            // Takes the first dead player in range in enumeration order, not necessarily the
            // closest.
            if (player.IsDead() && Vector3.Distance(player.HKTransform.position, HKTransform.position) < TRIGGER_DISTANCE)
            {
                near = player;
                break;
            }
        }
        // No event when nothing has changed. Otherwise the old target is closed before the new one
        // is opened, so at most one trigger is open at a time.
        if (near == nearDead) return;
        if (nearDead != null) HKEventSystem.getInstance().broadcastEvent(HKSpriteDefine.HKSpriteEvent.CLOSE_HERO_TRIGGER, new object[] { nearDead, this });
        nearDead = near;
        if (near != null) HKEventSystem.getInstance().broadcastEvent(HKSpriteDefine.HKSpriteEvent.OPEN_HERO_TRIGGER, new object[] { near, this });
    }

    public void NavToTargetPosition(Vector3 _target, float _speed)
    {
        m_targetPosition = _target;
        navSpeed = _speed;
        m_navToTarget = true;
        // Starts the run animation right away; Update handles the movement.
        ActionPlayAction.PlayActionByName("STATE_RUN.run");
        if (MountModule.isMountState) MountModule.MountRun();   //骑着坐骑时坐骑也跑
    }

    public void StopNavTarget()
    {
        // Returns early when not navigating, so repeated calls do not force idle again.
        if (!m_navToTarget) return;
        m_navToTarget = false;
        IdleForce();
        if (MountModule.isMountState) MountModule.MountIdle();
    }

    public HKSpriteL lockTarget;    //锁定攻击的目标

    /// <summary>
    /// 锁定目标并攻击(进入战斗，打开战斗按钮)：面向它，攻击消息交给服务器，伤害由答复结算
    /// </summary>
    public void AttackTarget(HKSpriteL _target)
    {
        // Nothing happens while dead or while spells are disabled.
        if (isDead || IsDisable(HKSpriteDefine.HKDisableAction.SPELL)) return;
        _target.isSelected = true;
        lockTarget = _target;
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton, false);
        HKTransform.LookAt(_target.HKTransform);
        // Only sends the attack; damage is settled by the server's reply.
        HKSingletonMonoBehaviour<HKAttackMessageSendManager>.GetInstance().SendAttackMessage(_target);
    }

    //清除自动战斗AI的仇恨目标
    public void ClearAi()
    {
        if (Behavior != null) Behavior.Hatred.Clear();
    }

    //跟随佣兵站到主角身后
    public void RefreshFollowMercen()
    {
        if (followMercenL != null)
        {
            // Places the mercenary 1.5 units behind the hero along its facing.
            followMercenL.HKTransform.position = HKTransform.position - HKTransform.forward * 1.5f;
        }
    }

    /// <summary>
    /// 按身上可见装备重新挂装备特效
    /// </summary>
    public void RefershEquipmentFX(GameObject _root, System.Action _onEnd = null)
    {
        // Uses the hero's own object when no root is given, and dresses it for the current player
        // state.
        HKClothManager.ChangeCloth(_root != null ? _root : gameObject,
            HKSingletonMonoBehaviour<HKRoleItemManager>.GetInstance().getAllViewBodyEquip().ToArray(), currentPlayerState);
        // The callback runs synchronously once ChangeCloth returns.
        if (_onEnd != null) _onEnd();
    }

    //脚下方向箭头
    public void DictionArrowSwitch(bool _show)
    {
        if (dictionArrow != null) dictionArrow.SetActive(_show);
    }

    public void ShowOrHideByMeshRender(bool _show, bool _withWeapon, bool _withMount)
    {
        isModelShow = _show;
    }

    //离开主城时清掉主城里的其他玩家
    public void ClearMainCityPlayer()
    {
        HKSpriteManager manager = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance();
        // Loops over a copy of the values so that RemoveSpriteL can change otherPlayers during the
        // loop.
        foreach (HKPlayerL player in new List<HKPlayerL>(manager.otherPlayers.Values))
        {
            manager.RemoveSpriteL(player, true);
        }
    }

    /// <summary>
    /// 移动控制
    /// </summary>
    public class HKMoveControl
    {
        private HKHeroL owner;

        public HKMoveControl(HKHeroL _owner)
        {
            owner = _owner;
        }

        //放技能时停止移动
        public void stopMoveForSkill()
        {
            // Uses the same stop path as arrival, so it also plays idle and idles the mount.
            owner.StopNavTarget();
        }
    }
}
