/// <summary>
/// 网络心跳检测
/// </summary>
public class HKHeartPackageSendToServer : HKSingletonMonoBehaviour<HKHeartPackageSendToServer>
{
    /// <summary>
    /// 是否关闭Joy窗口
    /// </summary>
    public bool isCloseJoyWindow = false;
    /// <summary>
    /// 等待心跳
    /// </summary>
    public bool waitingHeart = false;

    public HKHeartPackageSendToServer()
    {

    }

    /// <summary>
    /// 初始化
    /// </summary>
    public void Init()
    {
        // Clears the net-closed flag and starts the ping tracker only if it is not running,
        // because start resets its send and reply times and counters.
        HKRequestManager.isNetCloseed = false;
        if (!PingValueUtil.Instance.isStart())
        {
            PingValueUtil.Instance.start();
        }

        waitingHeart = false;
        isCloseJoyWindow = false;
    }
    /// <summary>
    /// 停止
    /// </summary>
    public void stop()
    {
        PingValueUtil.Instance.stop();
        isCloseJoyWindow = false;
        // Once the tracker is stopped, Update returns early until Init starts it again.
        waitingHeart = true;
    }

    private void Update()
    {
        PingValueUtil ping = PingValueUtil.Instance;
        if (!ping.isStart())
        {
            return;
        };

        // Update acts only while the ping tracker runs and no reconnection is in progress.
        if (!(HKNetReconnection.ReconnectionState.NotLinked == HKSingletonMonoBehaviour<HKNetReconnection>.GetInstance().state))
        {
            return;
        }

        //发生网络断开问题
        if (!HKRequestManager.isNetCloseed && !HKNetManager.GetInstance().getConnectState())
        {
            // A dropped connection that has not yet been flagged is reported through sendMsgFail,
            // and this frame does nothing else.
            HKRequestManager.sendMsgFail();
            return;
        }

        int differenceValue = ping.getDifferenceValue();
        double pingValue = ping.getPingValue();
        // Overtime means a nonzero ping above 5000 ms. While no reply has come, getPingValue
        // counts from the last send, so a pending ping becomes overtime once 5 seconds pass.
        bool isOvertime = pingValue != 0L && ping.getPingValue() > 5000.0;

        // waitingHeart makes each transition fire once: netBreak runs only when not already
        // waiting, and netRecovery runs only when waiting.
        if (waitingHeart && !isOvertime)
        {
            netRecovery();
        }
        else if (!waitingHeart && isOvertime)
        {
            netBreak();
        }
    }



    /// <summary>
    /// Pauses play while the network is slow. It hides the joystick and remembers that it did,
    /// pauses skill cooldowns when CommonTools.IsInShilian is true, shows a waiting window, turns
    /// off monster AI, and switches the level to the paused state, logging an error if that switch
    /// fails.
    /// </summary>
    private void netBreak()
    {
        waitingHeart = true;
        if (HKSingletonMonoBehaviour<HKJoystickManager>.GetInstance().isOpen())
        {
            isCloseJoyWindow = true;
            HKSingletonMonoBehaviour<HKJoystickManager>.GetInstance().Hide(true);
        }

        if (CommonTools.IsInShilian())
        {
            HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SkillCDTimePause(false, false);
        }

        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().openWaittingWindow("network unstable :( ");

        //关闭AI
        HKAi_Behavior.MonsterAi = false;
        if (!HKGuanQiaPlay.Instance.ToState(GuanQiaState.Paurse))
        {
            HKDebug.Error("游戏暂停失败，请查询原因。");
        }
    }

    /// <summary>
    /// Undoes netBreak. It reopens the joystick panel only if netBreak hid it, then resumes
    /// cooldowns and monster AI. It resumes the level only when the hero is alive and the level
    /// data is absent or not marked with isPassCensorship equal to 1.
    /// </summary>
    private void netRecovery()
    {
        waitingHeart = false;
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        if (isCloseJoyWindow)
        {
            isCloseJoyWindow = false;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.JoyPanel, false);
        }
        if (CommonTools.IsInShilian())
        {
            HKSingletonMonoBehaviour<HKShiLianManager>.GetInstance().SkillCDTimePause(true, false);
        }
        HKAi_Behavior.MonsterAi = true;
        if (!HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.IsDead())
        {
            if (!(HKGuanQiaPlay.Instance.data != null && HKGuanQiaPlay.Instance.data.isPassCensorship == 1))
            {
                if (!HKGuanQiaPlay.Instance.ToState(GuanQiaState.Procing))
                {

                }
            }
        }
    }
}
