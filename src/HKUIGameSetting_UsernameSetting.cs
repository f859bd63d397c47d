/*
 * Settings-window handlers that quit the application, return to hero selection after clearing the
 * city's pending tip modules, log a survey request, or switch account through the SDK helper.
 */
using UnityEngine;

public class HKUIGameSetting_UsernameSetting : HKUIWindowBase
{
    public void QuitGame()
    {
        Application.Quit();
    }

    public void ReturnSelect()
    {
        HKSingletonMonoBehaviour<HKCityMainManager>.GetInstance().showTipModules.Clear();
        HKApplicationEvent.ReSelectedHero();
    }

    public void Questionnaire()
    {
        HKDebug.Log("问卷调查接口");
    }

    public void ChangeAccount()
    {
        HKDebug.Log("切换账号按钮被点击");
        HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().ChangeAccount();
    }
}
