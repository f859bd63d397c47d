/// <summary>
/// 爵位数据
/// </summary>
public class HKPeerageManager : HKSingletonMonoBehaviour<HKPeerageManager>
{
    /// <summary>
    /// 主角的爵位
    /// </summary>
    public class PeerageData
    {
        /// <summary>当前爵位等级</summary>
        public int currentLevel;
    }

    public PeerageData Data = new PeerageData();
}
