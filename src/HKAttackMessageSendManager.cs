/*
 * Sends attack requests to the server by target id, and holds a list of pending attack parameters
 * that StopSendAttackMessage empties.
 */
using System.Collections.Generic;
using HKNetCore;

/// <summary>
/// 战斗中攻击消息的发送队列，回到主城时停止发送并清空
/// </summary>
public class HKAttackMessageSendManager : HKSingletonMonoBehaviour<HKAttackMessageSendManager>
{
    public bool isSending;
    public List<HKAttackParams> waitSend = new List<HKAttackParams>();

    /// <summary>攻击请求(答复 100901 伤害)</summary>
    private const int ATTACK_CODE = 100901;

    /// <summary>
    /// 攻击目标：目标id发给服务器，伤害由 C100901 答复
    /// </summary>
    public void SendAttackMessage(HKSpriteL _target)
    {
        // LocalId must hold digits only, or int.Parse throws.
        HKNetManager.GetInstance().Send(HKMessageBean.Instance(ATTACK_CODE).add(int.Parse(_target.LocalId)));
    }

    public void StopSendAttackMessage()
    {
        isSending = false;
        waitSend.Clear();
    }
}
