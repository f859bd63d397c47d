/*
 * Scene state for a single stage. Entry records the hero's position and closes the recommend,
 * description and world map windows and the city root. It then runs base entry, resets the stage
 * data, opens the mercenary switch and fight button windows, and initialises the hero instance
 * manager. Exit closes each window in stageWindows, then runs base exit.
 */
using System;

/// <summary>
/// 单人关卡场景(名字含 HKInstance, HKApplicationEvent.IsInSignleInstance 所认): 记下主城位置(回城时发给服务器),
/// 收起世界地图和主城界面, 关卡数据(HKGuanQiaPlay.data), 关卡界面: 切换佣兵, 战斗按钮, 英雄关卡规则; 离开时关闭
/// </summary>
public class HKScene_HKInstance : HKSceneStateBaseModel
{
    /// <summary>
    /// The windows that ExitScene closes, in this order.
    /// </summary>
    private static readonly HKUIDefine.WindowType[] stageWindows = { HKUIDefine.WindowType.MercenSwitchWindow, HKUIDefine.WindowType.FightButton, HKUIDefine.WindowType.GuanQiaTaskWindow };

    public override void EnterScene(string _sceneName = null, Action _loadEndEvent = null)
    {
        // Captured before anything else, while the hero still stands where it was before entering.
        HKHeroL.ChangeEnterInstancePos(HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.HKTransform.position);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.TuiJianMercenBattleWindow);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.Instance_DefaultDiscribe);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WorldMap);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseRoot(HKUIDefine.RootType.CityUI);
        base.EnterScene(_sceneName, _loadEndEvent);
        // A fresh GuanQiaData on each entry, so nothing from an earlier stage carries over.
        HKGuanQiaPlay.Instance.data = new HKGuanQiaPlay.GuanQiaData();
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.MercenSwitchWindow);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.FightButton);
        HKHeroInstanceManager.Init();
    }

    public override void ExitScene()
    {
        foreach (HKUIDefine.WindowType _type in stageWindows)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(_type, true);
        }
        base.ExitScene();
    }
}
