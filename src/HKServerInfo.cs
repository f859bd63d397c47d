using System;

/// <summary>
/// 服务器列表中的一个游戏服(按 id 排序)
/// </summary>
public class HKServerInfo : IComparable<HKServerInfo>
{
    public int id;
    public string name;
    public string ip;
    public int port;
    /// <summary>
    /// 2 维护, 101 新服, 102 火爆, 103 流畅
    /// </summary>
    public int state;

    public int CompareTo(HKServerInfo _other)
    {
        return id.CompareTo(_other.id);
    }
}
