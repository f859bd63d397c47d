/*
 * Base component for every scene sprite, holding its data, faction, installed spells, disable
 * states, buffs and head UI. Spells are installed by id through HKSpellDataManager and
 * HKSpellFactory and cast by PlaySpell. Update ends a cast once Time.time reaches the spell's
 * endTime. Damage flows through SpriteInjured, which lowers HP, broadcasts events and notifies the
 * AI, then either kills the sprite or plays a hit action. Actions are only recorded as names in
 * HKActionPlayer.
 */
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 场景精灵基类(英雄/玩家/怪物/NPC)：数据、阵营、技能、受击、禁止行为
/// 引擎为替身，模型只是占位的GameObject，动作只记录当前动作名
/// </summary>
public class HKSpriteL : MonoBehaviour
{
    public HKSpriteData Data;
    public string LocalId;
    public HKSpriteDefine.HKSpritePower power;
    public HKAi_Behavior Behavior;
    public HKSpellDataL CurrentSpellDataL;
    public Animator animator;
    public HKSpriteUI ui = new HKSpriteUI();
    public HKActionPlayer ActionPlayAction = new HKActionPlayer();
    public HKSpriteBuff SpriteBuff = new HKSpriteBuff();

    /// <summary>
    /// Installed spells, keyed by spell id. PlaySpell and RushPlaySpell only act on ids already
    /// installed here.
    /// </summary>
    protected Dictionary<int, HKSpellDataL> spells = new Dictionary<int, HKSpellDataL>();
    /// <summary>
    /// Active disable states. IsDisable returns true if any of them contains the queried action.
    /// </summary>
    protected List<SpriteStateDisableAction> disableActions = new List<SpriteStateDisableAction>();
    protected float runSpeed;
    protected bool isDead;
    public bool isSelected;     //被玩家锁定选中

    /// <summary>
    /// 模型根节点
    /// </summary>
    public Transform HKTransform
    {
        get { return transform; }
    }

    public virtual void Init(HKSpriteData _spriteData, string _localId)
    {
        Data = _spriteData;
        LocalId = _localId;
        isDead = false;
        // With null data, the run speed stays 0 and ui.Init still runs, but the health bar is
        // skipped.
        runSpeed = _spriteData != null ? _spriteData.move_speed : 0;
        if (animator == null) animator = GetComponent<Animator>();
        ui.Init(this);
    }

    /// <summary>
    /// 每帧：当前技能播放完后回到待机
    /// </summary>
    public virtual void Update()
    {
        // Dead sprites skip the timeout, so IdleForce cannot overwrite the death action.
        if (isDead) return;
        // A spell with duration 1 cast at Time.time 10 gets endTime 11. The first frame at or
        // after 11 clears it and returns to idle.
        if (CurrentSpellDataL != null && Time.time >= CurrentSpellDataL.endTime)
        {
            CurrentSpellDataL = null;
            IdleForce();
        }
    }

    /// <summary>
    /// 按id装载技能，已装载的返回原来的，表中没有返回null
    /// </summary>
    public virtual HKSpellDataL InstallSpellDataById(int _spellId)
    {
        HKSpellDataL spell;
        // Repeated installs return the cached instance, so endTime and any subclass state stay per
        // sprite.
        if (spells.TryGetValue(_spellId, out spell)) return spell;
        HKSpellDataBase data = HKSingletonMonoBehaviour<HKSpellDataManager>.GetInstance().GetSpellDataById(_spellId);
        // Ids missing from the spell table are not cached, so each later call asks the manager
        // again.
        if (data == null) return null;
        spell = HKSingletonMonoBehaviour<HKSpellFactory>.GetInstance().CreateSpell(data, this);
        spells[_spellId] = spell;
        return spell;
    }

    public void PlaySpell(int _spellId, float _transition = 0)
    {
        HKSpellDataL spell;
        // Casting is ignored when the sprite is dead, when any disable state blocks SPELL, or when
        // the id was never installed.
        if (isDead || IsDisable(HKSpriteDefine.HKDisableAction.SPELL) || !spells.TryGetValue(_spellId, out spell)) return;
        CurrentSpellDataL = spell;
        // A new cast replaces the current spell and restarts the timer without waiting for the
        // previous cast to end.
        spell.endTime = Time.time + spell.Data.duration;
        // A null action name falls back to STATE_SPELL.<id>, for example STATE_SPELL.5044.
        ActionPlayAction.PlayActionByName(spell.Data.action ?? "STATE_SPELL." + _spellId, _transition);
    }

    /// <summary>
    /// 冲向自动找到的目标再释放技能
    /// </summary>
    public virtual void RushPlaySpell(int _spellId, float _transition = 0)
    {
        HKSpellDataL spell;
        // Only turns to face the target with LookAt and does not move the sprite. The turn happens
        // even when PlaySpell then refuses to cast, for example when the sprite is dead or
        // spell-disabled.
        if (spells.TryGetValue(_spellId, out spell))
        {
            HKSpriteL target = spell.AutoFindTarget();
            if (target != null) HKTransform.LookAt(target.HKTransform);
        }
        PlaySpell(_spellId, _transition);
    }

    public virtual void SpriteInjured(HKAttackParams _attackParams)
    {
        if (isDead || _attackParams == null) return;
        Data.HarmHP(_attackParams.damage);
        ui.ShowAttackNum(_attackParams.damage, false);
        // Events fire before the death check, so listeners also see the hit that kills.
        BroadcastInjured(_attackParams);
        if (Behavior != null) Behavior.OnInjured(_attackParams);
        // A lethal hit plays only the dead action, not the hit action.
        if (Data.hp <= 0)
        {
            Dead();
            return;
        }
        InjuredAction(_attackParams);
    }

    /// <summary>
    /// 受伤后：伤害统计窗口记一笔，广播 InjuredDam；机器人另发 RobotInJureDam，主角另发 PlayerHpChange
    /// </summary>
    protected void BroadcastInjured(HKAttackParams _attackParams)
    {
        // The debug record needs both an attacker and a spell. A hit missing either is left out
        // there but is still broadcast.
        if (HKDamDebugWindow.instance != null && _attackParams.attacker != null && _attackParams.spell != null)
        {
            HKDamDebugWindow.instance.AddOneDam(_attackParams.attacker.Data, Data, _attackParams.spell.Data, _attackParams.damage);
        }
        HKEventSystem events = HKEventSystem.getInstance();
        events.broadcastEvent(HKSpriteDefine.HKSpriteEvent.INJURED_DAM, new object[] { Data, _attackParams.damage });
        if (this is HKSpritePVpRobotL)
        {
            // A hit with no attacker reports id 0.
            int attacker = _attackParams.attacker != null ? _attackParams.attacker.Data.id : 0;
            events.broadcastEvent(HKSpriteDefine.HKSpriteEvent.ROBOT_INJURED_DAM, new object[] { this, _attackParams.damage, attacker });
        }
        if (this is HKHeroL)
        {
            events.broadcastEvent(HKSpriteDefine.HKSpriteEvent.PLAYER_HP_CHANGE, Data);
        }
    }

    /// <summary>
    /// 点中敌对的怪物或机器人：主角锁定它并攻击
    /// </summary>
    void OnClick()
    {
        // Clicks count only on monsters or PVP robots that are alive and not Friendly.
        if ((this is HKSpriteMonsterL || this is HKSpritePVpRobotL) && power != HKSpriteDefine.HKSpritePower.Friendly && !isDead)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.AttackTarget(this);
        }
    }

    void OnDestroy()
    {
        // The health bar is parented under the UI root rather than under this object, so it has to
        // be destroyed here explicitly.
        if (ui.xueTiao != null) Destroy(ui.xueTiao);
    }

    public virtual void InjuredAction(HKAttackParams _attackParams)
    {
        ActionPlayAction.PlayActionByName("STATE_HIT.hit");
    }

    public virtual void Stun()
    {
        // AddDisableAction skips a state that is already present, so repeated stuns add one entry
        // and a single StunEnd removes it.
        AddDisableAction(HKSpriteStateDisableActionDefine.Stun);
        ActionPlayAction.PlayActionByName("STATE_STUN.stun");
    }

    public virtual void StunEnd()
    {
        RemoveDisableAction(HKSpriteStateDisableActionDefine.Stun);
        IdleForce();
    }

    public void Dead()
    {
        isDead = true;
        // HP is forced to 0 even when Dead is called directly without damage.
        Data.hp = 0;
        CurrentSpellDataL = null;
        AddDisableAction(HKSpriteStateDisableActionDefine.Dead);
        ActionPlayAction.PlayActionByName("STATE_DEAD.dead");
    }

    //取消被选中(锁定目标)的显示
    public void HideSelected()
    {
        isSelected = false;
    }

    public bool IsDead()
    {
        return isDead;
    }

    //复活，血量由调用方设置
    public void SpriteRevive()
    {
        // HP is not restored, and other disable states such as Stun stay in place.
        isDead = false;
        RemoveDisableAction(HKSpriteStateDisableActionDefine.Dead);
        IdleForce();
    }

    public void IdleForce()
    {
        ActionPlayAction.PlayActionByName("STATE_IDLE.stand");
    }

    public bool IsRun()
    {
        return ActionPlayAction.currentAction != null && ActionPlayAction.currentAction.StartsWith("STATE_RUN");
    }

    public void ForceUpdateRunSpeed(float _speed)
    {
        runSpeed = _speed;
    }

    public void AddDisableAction(SpriteStateDisableAction _action)
    {
        // Null is ignored, and an entry that Contains already matches is not added again.
        if (_action != null && !disableActions.Contains(_action)) disableActions.Add(_action);
    }

    public void RemoveDisableAction(SpriteStateDisableAction _action)
    {
        disableActions.Remove(_action);
    }

    public void ClearAllDisableActions()
    {
        disableActions.Clear();
    }

    public bool IsDisable(HKSpriteDefine.HKDisableAction _action)
    {
        foreach (SpriteStateDisableAction item in disableActions)
        {
            if (item.Contains(_action)) return true;
        }
        return false;
    }

    /// <summary>
    /// 动作播放：记录当前动作名
    /// </summary>
    public class HKActionPlayer
    {
        public string currentAction;

        public void PlayActionByName(string _name, float _transition = 0)
        {
            currentAction = _name;
        }
    }

    /// <summary>
    /// 身上的buff: buffId -> 结束时间
    /// </summary>
    public class HKSpriteBuff
    {
        public Dictionary<int, float> buffs = new Dictionary<int, float>();

        public void AddBuff(int _buffId, float _time)
        {
            // Stores an absolute end time. Re-adding an id replaces its end time instead of
            // extending it, so AddBuff(7, 5) at time 20 ends at 25.
            buffs[_buffId] = Time.time + _time;
        }

        public void RemoveBuff(int _buffId)
        {
            buffs.Remove(_buffId);
        }

        public void RemoveAllBuff()
        {
            buffs.Clear();
        }
    }

    /// <summary>
    /// 头顶UI：名字颜色、伤害数字、可点击的hub图标
    /// </summary>
    public class HKSpriteUI
    {
        public HKSpriteL owner;
        public Color nameColor = Color.white;
        public HKHubIcon HubIcon = new HKHubIcon();
        public GameObject xueTiao;      //头顶血条

        public void Init(HKSpriteL _owner)
        {
            owner = _owner;
            ChangeNameColor();
            CreateXueTiao();
        }

        /// <summary>
        /// 头顶血条(NPC除外)，挂在 UIRoot/HUD 下，以精灵名命名：按次数掉血(damage_type 1)的用 HKUIXueTiaoByTimes，其余用 HKUIXueTiao
        /// </summary>
        private void CreateXueTiao()
        {
            // The previous bar is destroyed first, so each sprite has at most one.
            if (xueTiao != null) UnityEngine.Object.Destroy(xueTiao);
            if (owner.Data == null || owner is HKNpcL) return;     //NPC没有血条
            bool byTimes = owner.Data.damage_type == 1;
            GameObject prefab = Resources.Load<GameObject>(byTimes ? "UIPrefabs/HKUIXueTiaoByTimes" : "UIPrefabs/HKUIXueTiao");
            // The HUD node sits beside the CommonUI root under their shared parent and is created
            // on first use.
            GameObject uiRoot = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetRoot(HKUIDefine.RootType.CommonUI).transform.parent.gameObject;
            Transform hud = uiRoot.transform.Find("HUD");
            if (hud == null)
            {
                hud = NGUITools.AddChild(uiRoot).transform;
                hud.name = "HUD";
            }
            xueTiao = NGUITools.AddChild(hud.gameObject, prefab);
            // An empty name falls back to LocalId, which is why Init sets LocalId before calling
            // ui.Init.
            xueTiao.name = string.IsNullOrEmpty(owner.Data.m_name_i18n) ? owner.LocalId : owner.Data.m_name_i18n;
            if (byTimes) xueTiao.GetComponent<HKUIXueTiaoByTimes>().Init(owner);
            else
            {
                xueTiao.GetComponent<HKUIXueTiao>().Init(owner);
                xueTiao.GetComponent<HKUIXueTiao>().ChangeColor(nameColor);     //血条同名字颜色
            }
        }

        //友方绿色，其他红色
        public void ChangeNameColor()
        {
            // Any power other than Friendly shows red. Init runs this before CreateXueTiao so the
            // bar picks up the color.
            nameColor = owner.power == HKSpriteDefine.HKSpritePower.Friendly ? Color.green : Color.red;
        }

        public void ShowAttackNum(int _num, bool _isAdd)
        {
            HKDebug.Log((owner.Data != null ? owner.Data.m_name_i18n : owner.LocalId) + (_isAdd ? " +" : " -") + _num);
        }
    }

    public class HKHubIcon
    {
        public float scale = 1f;
        public Action onClick;

        public void ToLarge(float _scale)
        {
            scale = _scale;
        }

        public void ToNormal()
        {
            scale = 1f;
        }

        public void AddEvent(Action _onClick)
        {
            onClick = _onClick;
        }

        public void RemoveEvent()
        {
            onClick = null;
        }

        public void OnClick()
        {
            // A click with no handler does nothing. AddEvent replaces any earlier handler instead
            // of adding another.
            if (onClick != null) onClick();
        }
    }
}
