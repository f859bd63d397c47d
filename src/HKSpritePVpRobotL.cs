using UnityEngine;

/// <summary>
/// 惩戒之刃PVP机器人逻辑在这里
/// </summary>
public class HKSpritePVpRobotL : HKPlayerL
{
    /// <summary>
    /// PVP机器人
    /// </summary>
    public HKSpritePVpRobotL():base()
    {
    }

    /// <summary>
    /// 初始化数据
    /// </summary>
    /// <param name="_spriteData"></param>
    /// <param name="_localId"></param>
    public override void Init(HKSpriteData _spriteData, string _localId)
    {
        // The link odds are set after base init so they override whatever the sprite data held.
        base.Init(_spriteData, _localId);
        // A value of 1 presumably makes spell linking always succeed for the bot.
        this.Data.spell_link_odds = 1;
    }

    /// <summary>
    /// 更新状态
    /// </summary>
    public override void Update()
    {
        base.Update();

        if (Behavior != null)
        {
            // The bot is driven by its behaviour each frame after the normal player update; with
            // no behaviour it acts like a plain player.
            Behavior.Process();
        }
    }

  

}
