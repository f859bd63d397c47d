/// <summary>
/// 副本解锁: one opened instance (layout of C101103_InstanceInfoSync.ReadFuBen) added to
/// HKChapterDataManager.m_fuBenDataDic.
/// </summary>
public class C101106_InstanceUnlock
{
    public static void parseData()
    {
        C101103_InstanceInfoSync.ReadFuBen();
    }
}
