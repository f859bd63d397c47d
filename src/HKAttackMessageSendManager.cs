using System.Collections.Generic;

/// <summary>
/// 战斗中攻击消息的发送队列，回到主城时停止发送并清空
/// </summary>
public class HKAttackMessageSendManager : HKSingletonMonoBehaviour<HKAttackMessageSendManager>
{
    public bool isSending;
    public List<HKAttackParams> waitSend = new List<HKAttackParams>();

    public void StopSendAttackMessage()
    {
        isSending = false;
        waitSend.Clear();
    }
}
