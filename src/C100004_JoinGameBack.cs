using HKNetCore;

/// <summary>
/// 进入游戏返回: the hero's properties (layout of C100401_SpriteProperty.ReadProperties), set on
/// the hero's data. Closes the "Entering Game" wait and starts the heartbeat and ping.
/// </summary>
public class C100004_JoinGameBack
{
    public static void parseData()
    {
        C100401_SpriteProperty.ReadProperties(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data);
        HKSingletonMonoBehaviour<HKWaittingWindowTools>.GetInstance().closeWaittingWindow();
        HKSingletonMonoBehaviour<HKHeartPackageSendToServer>.GetInstance().Init();
        HKSingletonMonoBehaviour<HKSampleHeartSendManager>.GetInstance().StartSendHeart();
    }
}
