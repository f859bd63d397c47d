using HKNetCore;

/// <summary>
/// 活动开关: the activity type (byte) and whether it is open (bool), handed to
/// C102503_GetActivityAllState_Back.SwithActivity.
/// </summary>
public class C102506_ActivitySwith
{
    public static void parseData()
    {
        ActivityTimeConstants type = (ActivityTimeConstants)HKNetWorkMessageBack.ReadByte();
        C102503_GetActivityAllState_Back.SwithActivity(type, HKNetWorkMessageBack.ReadBool());
    }
}
