/// <summary>
/// 活动奖励id
/// </summary>
public class EAPActivityType
{
    public const int acReq_download_maincity = 50;     //下载主城资源奖励(活动页50)
}
