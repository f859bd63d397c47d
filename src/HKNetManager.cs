/*
 * Manages a single TCP link to the game server. ConnectServer drops any old link, waits up to five
 * seconds for the new one, and starts a background reader that queues length-prefixed frames. On
 * the main thread, Update takes each frame apart into a four-byte code and a body. It then makes
 * them the current reply in HKNetWorkMessageBack and calls the handler registered for that code. A
 * failed send closes the link.
 */
using System;
using System.Collections.Concurrent;
using System.Net.Sockets;
using System.Threading;
using HKNetCore;

/// <summary>
/// 网络管理: one TCP connection to the game server. A receive thread cuts the stream into whole
/// frames and queues them; Update (the frame pump) hands each to its HKMsgPressDefine handler.
/// </summary>
public class HKNetManager : HKSingletonMonoBehaviour<HKNetManager>
{
    private TcpClient client;
    private NetworkStream stream;
    private Thread receiveThread;
    /// <summary>
    /// Filled only by the receive thread and drained only by Update, so message handlers run on the
    /// main thread.
    /// </summary>
    private readonly ConcurrentQueue<byte[]> frames = new ConcurrentQueue<byte[]>();

    /// <summary>连接服务器: 0 when connected, -1 when not.</summary>
    public int ConnectServer(string ip, int port)
    {
        Close();
        try
        {
            TcpClient c = new TcpClient();
            // Wait(5000) bounds the connect attempt to five seconds; on timeout the unconnected
            // client is closed and -1 is returned.
            if (!c.ConnectAsync(ip, port).Wait(5000))
            {
                c.Close();
                return -1;
            }
            client = c;
            stream = c.GetStream();
            // The thread keeps its own client reference c, so it can later check whether it still
            // owns the current connection.
            receiveThread = new Thread(() => Receive(c)) { IsBackground = true, Name = "HKNetReceive" };
            receiveThread.Start();
            HKRequestManager.isNetCloseed = false;
            return 0;
        }
        catch (Exception e)
        {
            HKDebug.Error("连接服务器失败 " + ip + ":" + port + " " + e.Message, "HKDEBUG");
            return -1;
        }
    }

    public bool getConnectState()
    {
        // TcpClient.Connected reflects the last socket operation, so a silently dropped link can
        // still read as connected until a send or read fails.
        return client != null && client.Connected;
    }

    /// <summary>发送请求; false when there is no connection or the write fails.</summary>
    public bool Send(HKMessageBean bean)
    {
        if (!getConnectState())
        {
            return false;
        }
        try
        {
            byte[] frame = bean.ToBytes();
            stream.Write(frame, 0, frame.Length);
            return true;
        }
        catch (Exception e)
        {
            HKDebug.Error("发送失败 " + bean.code + " " + e.Message, "HKDEBUG");
            // Once closed, later sends return false until ConnectServer is called again.
            Close();
            return false;
        }
    }

    public void Close()
    {
        if (client != null)
        {
            client.Close();
            client = null;
            stream = null;
        }
    }

    private void Receive(TcpClient c)
    {
        NetworkStream s = c.GetStream();
        try
        {
            byte[] head = new byte[4];
            while (ReadFull(s, head))
            {
                // The four-byte big-endian prefix gives the length of the rest of the frame; for
                // example, bytes 0,0,1,4 give 260.
                byte[] rest = new byte[(head[0] << 24) | (head[1] << 16) | (head[2] << 8) | head[3]];
                if (!ReadFull(s, rest))
                {
                    break;
                }
                frames.Enqueue(rest);
            }
        }
        catch (Exception)
        {
        }
        // 服务器断开
        if (client == c)
        {
            // Only the current connection is closed, so a reader left over from a replaced
            // connection exits without touching the new one.
            Close();
        }
    }

    private static bool ReadFull(NetworkStream s, byte[] buf)
    {
        // Read may return fewer bytes than requested, so this loops until the buffer is full; a
        // result of 0 means the peer closed the stream.
        for (int got = 0; got < buf.Length; )
        {
            int r = s.Read(buf, got, buf.Length - got);
            if (r <= 0)
            {
                return false;
            }
            got += r;
        }
        return true;
    }

    /// <summary>Dispatches the queued replies on the frame pump, never on the socket thread.</summary>
    void Update()
    {
        byte[] frame;
        while (frames.TryDequeue(out frame))
        {
            // Frames too short to hold a code are dropped.
            if (frame.Length < 4)
            {
                continue;
            }
            // The first four bytes are the message code, big-endian like the length prefix.
            int code = (frame[0] << 24) | (frame[1] << 16) | (frame[2] << 8) | frame[3];
            byte[] body = new byte[frame.Length - 4];
            Array.Copy(frame, 4, body, 0, body.Length);
            if (!HKMsgPressDefine.getInstance().isContain(code))
            {
                HKDebug.Error("消息接口：" + code + "没有定义, 跳过", "HKDEBUG");
                continue;
            }
            // Must run before the handler, because handlers read their fields from this static
            // current reply.
            HKNetWorkMessageBack.SetCurrent(code, body);
            try
            {
                // Exceptions are caught per message, so one bad reply does not stop the rest of
                // this frame's queue.
                HKMsgPressDefine.getInstance().getMsgPress(code)();
            }
            catch (Exception e)
            {
                HKDebug.Error("消息 " + code + " 处理出错: " + e, "HKDEBUG");
            }
        }
    }
}
