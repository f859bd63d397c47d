/*
 * While sending is switched on by StartSendHeart, sends a heartbeat request through
 * HKRequestManager whenever more than sendHeartInterval seconds have passed since the last send.
 * StopSendHeart switches sending off.
 */
using UnityEngine;

/// <summary>
/// 发送心跳管理器
/// </summary>
public class HKSampleHeartSendManager : HKSingletonMonoBehaviour<HKSampleHeartSendManager>
{
    /// <summary>
    /// 是否自动发送
    /// </summary>
    private bool isSendHeartMessage = false;
    private int maxSend = 0;
    private int maxRec = 0;
    /// <summary>
    /// 发送心跳时间间隔
    /// </summary>
    private float sendHeartInterval = 5;
    /// <summary>
    /// 上次发送时间
    /// </summary>
    private float lastSendTime = 0f;

    void Update()
    {
        if (isSendHeartMessage == false)
        {
            return;
        }

        // lastSendTime changes only when a heartbeat is sent, so turning sending on after a long
        // pause sends on the next frame.
        if (Time.time - lastSendTime > sendHeartInterval)
        {
            HKRequestManager.getInstance().sendHertPackage();
            lastSendTime = Time.time;
        }
    }

    /// <summary>
    /// 开始发送
    /// </summary>
    public void StartSendHeart()
    {
        isSendHeartMessage = true;
    }
    /// <summary>
    /// 停止发送
    /// </summary>
    public void StopSendHeart()
    {
        isSendHeartMessage = false;
    }
}
