/*
 * Tracks round-trip timing for ping packets as one shared instance. setSendTime records when a
 * ping went out and marks the reply as pending, setReviceTime records when the reply came back,
 * and getPingValue turns the difference into milliseconds. Times are in DateTime ticks, at 10,000
 * ticks per millisecond. While no reply has arrived, the ping keeps growing from the send time.
 * start and stop both reset all times and counters, and only start lets isNeedSend return true.
 */
using System;


public class PingValueUtil
{
    private PingValueUtil()
    {
    }

    private static readonly PingValueUtil singleton = new PingValueUtil();

    public static PingValueUtil Instance
    {
        get { return singleton; }
    }

    /// <summary>
    /// 发送Ping的间隔时间（单位毫秒）
    /// </summary>
    public static int SendIntervalTime = 1000;
    /// <summary>
    /// 超时间隔时间
    /// </summary>
    public static int InterValTime = SendIntervalTime * 10;

    /// <summary>
    /// 上次发送ping时间，当为0则没有上次发送记录或者已经收到返回记录
    /// </summary>
    private long lastSendTime = 0L;

    /// <summary>
    /// 收到返回记录，当为0则没有收到返回记录
    /// </summary>
    private long reviceTime = 1L;

    /// <summary>
    /// ping(延迟)值
    /// </summary>
    private long pingValue = 0L;

    /// <summary>
    /// 发送次数
    /// </summary>
    private int sendNum = 0;

    /// <summary>
    /// 返回次数
    /// </summary>
    private int reviceNum = 0;

    /// <summary>
    /// isStart reports this flag, and isNeedSend checks it.
    /// </summary>
    private bool init = false;

    /// <summary>
    /// 是否已经停止
    /// </summary>
    private bool isStop = false;

    public HKNetCore.HKMessageBean getPingNetPackget()
    {
        HKNetCore.HKMessageBean mess = HKNetCore.HKMessageBean.Instance(102000);
        mess.add(102000);
        return mess;
    }

    public void start()
    {
        initValue();
        HKStackTraceDebugUtil.printStackTrace();
        init = true;
    }

    private void initValue()
    {
        lastSendTime = 0L;
        // reviceTime restarts at 1, not 0, because 0 means a reply is pending; a nonzero value
        // lets isNeedSend allow the first send.
        reviceTime = 1L;
        pingValue = 0L;
        sendNum = 0;
        reviceNum = 0;
    }

    public bool isStart()
    {
        return init;
    }

    public void stop()
    {
        HKStackTraceDebugUtil.printStackTrace();
        lastSendTime = 0L;
        reviceTime = 1L;
        pingValue = 0L;
        sendNum = 0;
        reviceNum = 0;
        init = false;
    }
    /// <summary>
    /// 设置发送时间
    /// </summary>
    /// <param name="time"></param>
    public void setSendTime(long time)
    {
        // The send time and the pending marker are written together under the lock; the send
        // counter is updated outside it.
        lock(this) {
            lastSendTime = time;
            reviceTime = 0L;
        }
        sendNum++;
    }
    /// <summary>
    /// 设置收到返回的时间
    /// </summary>
    /// <param name="time"></param>
    public void setReviceTime(long time)
    {
        lock(this) {
            reviceTime = time;
        }
        reviceNum++;
    }
    /// <summary>
    /// 是否需要发送数据
    /// </summary>
    /// <returns></returns>
    public bool isNeedSend()
    {        
        if (!init) {
            return false;
        }
        // A new ping is due only when the last one has been answered and more than InterValTime
        // milliseconds have passed. InterValTime is ten send intervals, 10,000 ms by default,
        // which is 100,000,000 ticks. Because lastSendTime starts at 0, the first check after
        // start is true.
        if (DateTime.Now.Ticks - lastSendTime > InterValTime * TimeSpan.TicksPerMillisecond && reviceTime != 0L) {
            return true;
        }
        return false;
    }

    /// <summary>
    /// 获取ping值（单位毫秒）， 服务器返回的时100纳秒的倍数，所以未校准时返回的时100纳秒（10^-7s） 的倍数
    /// </summary>
    /// <returns></returns>
    public double getPingValue()
    {
        if (reviceTime != 0L) {
            // With a reply, the ping is the reply time minus the send time; for example, 1,500,000
            // ticks gives 150 ms.
            pingValue = reviceTime - lastSendTime;
        } else {
            //当一直收不到服务器使用当前时间减去请求时间计算ping值
            pingValue = DateTime.Now.Ticks - lastSendTime;
        }
        // Integer division by 10,000 drops the fraction before the conversion to double, so
        // 1,509,999 ticks also gives 150.
        return pingValue / 10000L;
    }

    /// <summary>
    /// 获取发送与返回次数的差值
    /// </summary>
    /// <returns></returns>
    public int getDifferenceValue()
    {
        // Counts sends not yet matched by replies; for example, 5 sent and 3 returned gives 2.
        return sendNum - reviceNum;
    }
}
