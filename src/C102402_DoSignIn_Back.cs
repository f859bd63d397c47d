using HKNetCore;

/// <summary>
/// 签到返回: the sign-in table id of the day signed (type 1) or the chest claimed; it joins
/// HKSignInDataManager's signed days or claimed chests and goes to HKSignInWindow.ChangeSigninItemState.
/// </summary>
public class C102402_DoSignIn_Back
{
    public static void parseData()
    {
        int id = HKNetWorkMessageBack.ReadInt();
        HKSignInDataManager manager = HKSingletonMonoBehaviour<HKSignInDataManager>.GetInstance();
        Table_SignInModel model = null;
        foreach (HKSignInData data in manager.SignInDayDict.Values)
        {
            if (data.signinModel.id == id) model = data.signinModel;
        }
        if (model == null)
        {
            model = HKSingletonMonoBehaviour<HKSigninManager>.GetInstance().GetPhaseData(manager.month).Find(m => m.id == id);
        }
        if (model == null)
        {
            return;
        }
        if (model.type == 1)
        {
            manager.signinDayList.Add(model.day);
        }
        else
        {
            manager.SigninRewardList.Add(model.id);
        }
        HKSignInWindow win = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow<HKSignInWindow>(HKUIDefine.WindowType.SignInWindow, false);
        if (win != null && win.gameObject.activeInHierarchy)
        {
            win.ChangeSigninItemState(model);
        }
    }
}
