/*
 * Builds the shared disable-action profiles, each of which lists the actions a sprite may not
 * perform while in a given state such as death, birth, stun or invincibility. Every static field
 * is null until init runs. After that, each field holds a SpriteStateDisableAction with its own
 * Id, display name and list of HKDisableAction values, which Contains checks against. init must
 * therefore be called before any profile is read, and its callback fires only after all fields
 * have been assigned.
 */
using System;

/// <summary>
/// 角色进入某种状态后，禁止的行为集合
/// </summary>
public class HKSpriteStateDisableActionDefine
{
    public static SpriteStateDisableAction Dead;                        //死亡
    public static SpriteStateDisableAction Birth;                       //出生
    public static SpriteStateDisableAction HitDown;                     //击倒
    public static SpriteStateDisableAction SpellStart_DisableRotate;    //技能开始时禁止旋转
    public static SpriteStateDisableAction SpellStart_WuDi;             //无敌
    public static SpriteStateDisableAction SpellStart_Bati;             //霸体
    public static SpriteStateDisableAction EnterInstance;               //进入副本
    public static SpriteStateDisableAction Stun;                        //眩晕
    public static SpriteStateDisableAction Banlock;                     //禁止锁定
    public static SpriteStateDisableAction superArmor;                  //超护甲
    public static SpriteStateDisableAction disableSpell;                //禁魔
    public static SpriteStateDisableAction joy;                         //摇杆输入时
    public static SpriteStateDisableAction disableRotate;
    public static SpriteStateDisableAction disableRun;

    /// <summary>
    /// 初始化
    /// </summary>
    public static void init(Action _onLoad)
    {
        // Ids 1 to 14 are each used once, although the fields are assigned out of id order.
        disableRun = new SpriteStateDisableAction();
        disableRun.Id = 13;
        disableRun.Name = "单纯的禁止移动";
        disableRun.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.Run,
        };

        disableRotate = new SpriteStateDisableAction();
        disableRotate.Id = 12;
        disableRotate.Name = "单纯的禁止旋转";
        disableRotate.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.ROTATE,
        };

        // Joystick input blocks both rotation and running, the same actions as profiles 12 and 13
        // combined.
        joy = new SpriteStateDisableAction();
        joy.Id = 11;
        joy.Name = "摇杆";
        joy.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.ROTATE,
            HKSpriteDefine.HKDisableAction.Run,
        };

        // Death blocks buffs, injury, running, rotation and spells, and the profile for entering
        // an instance (id 6) blocks the same five actions.
        Dead = new SpriteStateDisableAction();
        Dead.Id = 1;
        Dead.Name = "死亡";
        Dead.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.BUFF,
            HKSpriteDefine.HKDisableAction.INJURED,
            HKSpriteDefine.HKDisableAction.Run,
            HKSpriteDefine.HKDisableAction.ROTATE,
            HKSpriteDefine.HKDisableAction.SPELL,
        };

        // During birth the sprite cannot be injured or run, but it may still rotate and cast
        // spells.
        Birth = new SpriteStateDisableAction();
        Birth.Id = 2;
        Birth.Name = "出生";
        Birth.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.INJURED,
            HKSpriteDefine.HKDisableAction.Run,
        };

        // Being knocked down stops rotation and nothing else, so spells and running stay allowed.
        HitDown = new SpriteStateDisableAction();
        HitDown.Id = 3;
        HitDown.Name = "击倒";
        HitDown.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.ROTATE
        };

        SpellStart_DisableRotate = new SpriteStateDisableAction();
        SpellStart_DisableRotate.Id = 4;
        SpellStart_DisableRotate.Name = "技能开始时禁止旋转";
        SpellStart_DisableRotate.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.ROTATE
        };

        // Invincibility blocks injury and buffs and also carries NOT_CUT_BLOOD.
        SpellStart_WuDi = new SpriteStateDisableAction();
        SpellStart_WuDi.Id = 5;
        SpellStart_WuDi.Name = "无敌";
        SpellStart_WuDi.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.INJURED,
            HKSpriteDefine.HKDisableAction.NOT_CUT_BLOOD,
            HKSpriteDefine.HKDisableAction.BUFF,
        };

        EnterInstance = new SpriteStateDisableAction();
        EnterInstance.Id = 6;
        EnterInstance.Name = "进入副本";
        EnterInstance.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
                HKSpriteDefine.HKDisableAction.BUFF,
                HKSpriteDefine.HKDisableAction.INJURED,
                HKSpriteDefine.HKDisableAction.Run,
                HKSpriteDefine.HKDisableAction.ROTATE,
                HKSpriteDefine.HKDisableAction.SPELL,
        };

        // Stun adds HIT_ACTION to blocking running, rotation and spells, but it leaves injury
        // allowed.
        Stun = new SpriteStateDisableAction();
        Stun.Id = 7;
        Stun.Name = "眩晕";
        Stun.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
                HKSpriteDefine.HKDisableAction.Run,
                HKSpriteDefine.HKDisableAction.ROTATE,
                HKSpriteDefine.HKDisableAction.SPELL,
                HKSpriteDefine.HKDisableAction.HIT_ACTION,
        };

        // Banlock disables LOCK alone and leaves movement and spells untouched.
        Banlock = new SpriteStateDisableAction();
        Banlock.Id = 8;
        Banlock.Name = "禁止锁定";
        Banlock.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
                HKSpriteDefine.HKDisableAction.LOCK,
        };
        // superArmor (id 9) blocks only injury, while SpellStart_Bati (id 14) blocks both injury
        // and buffs.
        superArmor = new SpriteStateDisableAction();
        superArmor.Id = 9;
        superArmor.Name = "霸体状态";
        superArmor.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.INJURED,
        };

        disableSpell = new SpriteStateDisableAction();
        disableSpell.Id = 10;
        disableSpell.Name = "禁魔";
        disableSpell.DisableActions = new HKSpriteDefine.HKDisableAction[1];

        SpellStart_Bati = new SpriteStateDisableAction();
        SpellStart_Bati.Id = 14;
        SpellStart_Bati.Name = "霸体";
        SpellStart_Bati.DisableActions = new HKSpriteDefine.HKDisableAction[]
        {
            HKSpriteDefine.HKDisableAction.INJURED,
            HKSpriteDefine.HKDisableAction.BUFF,
        };
        // A null callback is skipped, and the profiles are built either way.
        if (_onLoad != null)
        {
            _onLoad();
        }
    }
}
