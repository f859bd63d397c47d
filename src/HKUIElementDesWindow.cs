/*
 * Popup that describes a sprite by id. SetData fills the title, name, element icon, description
 * and four ability bars from the sprite info model, skipping repeat ids. Play starts the position
 * and scale tweens forward from a given world position and stores a finish callback. OnBackClick
 * is accepted only 0.5 s after Play; it reverses the tweens, and when the position tween ends it
 * runs the callback once and closes the window.
 */
using System;
using DG.Tweening;
using UnityEngine;


public class HKUIElementDesWindow : HKUIWindowBase
{
    public TweenPosition MyTweenPosition;
    public TweenScale MyTweenScale;

    public UILabel WindowTitle;
    public UISprite SpriteElement;
    public UILabel SpriteName;
    public UILabel SpriteDes;
    public HKUIKeyValueUnit[] PowerGroups;

    SpriteInfoModel data;

    public System.Action OnFinish;

    bool CanBack = false;

    public override void OnOpen()
    {
        // Kept hidden until Play shows it.
        MyTweenPosition.gameObject.SetActive(false);
    }



    public void SetData(int _id, string _windowTitle)
    {
        if (data != null)
        {
            // A repeat id returns early, so the new window title is not applied either.
            if (data.id == _id)
            {
                //已经赋予数据
                return;
            }
        }

        data = HKSingletonMonoBehaviour<HKSpriteInfoDataManger>.GetInstance().GetSpriteInfoModel(_id);

        if (data == null)
        {
            // On missing data, an error is logged and the labels keep their old values; data is
            // now null, so the next call loads again.
            HKDebug.Error("没有找到精灵信息数据: " + _id);
            return;
        }

        WindowTitle.text = _windowTitle;

        SpriteName.text = data.sprite_name_i18n;

        HKSpriteDefine.HKElementDefine tempElement = HKSpriteDefine.GetElmentByPlayerState((HKSpriteDefine.HKPlayerState)data.element_id);

        SpriteElement.spriteName = HKIconDefine.GetIconNameByElement(tempElement);

        SpriteDes.text = data.sprite_info_i18n;

        PowerGroups[0].SetData(HKIconDefine.PowerIconDict[(int)HKIconDefine.HKPowerEnum.PER_ATK_TYPE_1].Name, string.Empty, HKIconDefine.PowerIconDict[(int)HKIconDefine.HKPowerEnum.PER_ATK_TYPE_1].Icon);
        // Raw ability values are divided by 10 for the bar: a value of 7 gives 0.7.
        PowerGroups[0].SetProc(((float)data.remote_ability) / 10f);

        PowerGroups[1].SetData(HKIconDefine.PowerIconDict[(int)HKIconDefine.HKPowerEnum.PER_ATK_TYPE_2].Name, string.Empty, HKIconDefine.PowerIconDict[(int)HKIconDefine.HKPowerEnum.PER_ATK_TYPE_2].Icon);
        PowerGroups[1].SetProc(((float)data.dodged_ability) / 10f);

        PowerGroups[2].SetData(HKIconDefine.PowerIconDict[(int)HKIconDefine.HKPowerEnum.PER_ATK_TYPE_3].Name, string.Empty, HKIconDefine.PowerIconDict[(int)HKIconDefine.HKPowerEnum.PER_ATK_TYPE_3].Icon);
        PowerGroups[2].SetProc(((float)data.hurt_ability) / 10f);

        // The fourth bar reads PowerIconDict key 6 directly, not through the enum.
        PowerGroups[3].SetData(HKIconDefine.PowerIconDict[6].Name, string.Empty, HKIconDefine.PowerIconDict[6].Icon);
        PowerGroups[3].SetProc(((float)data.restored_ability) / 10f);
    }


    public void Play(Vector3 _fromPos, Action _finishAction)
    {
        MyTweenPosition.transform.position = _fromPos;
        // Setting the world position first and then reading the local one gives the tween's start
        // point in parent space.
        MyTweenPosition.from = MyTweenPosition.transform.localPosition;
        // Clears finish handlers left by an earlier back click, so they do not fire when this
        // forward play ends.
        MyTweenPosition.onFinished.Clear();
        MyTweenPosition.gameObject.SetActive(true);
        MyTweenPosition.PlayForward();
        MyTweenScale.PlayForward();
        OnFinish = _finishAction;
        CanBack = false;
        // Back clicks stay ignored until this delayed flag is set.
        HKSingletonMonoBehaviour<HKToolsUtil>.GetInstance().DelayExecute(0.5f,()=> {
            CanBack = true;
        });
    }

    /// <summary>
    /// 退出回调
    /// </summary>
    public void OnBackClick()
    {
        if (!CanBack)
        {
            return;
        }
        MyTweenPosition.AddOnFinished(() =>
        {
            if (OnFinish != null)
            {
                OnFinish();
            }
            // Cleared after one call so a later finish cannot run it again.
            OnFinish = null;
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.ElementDesWindow);
        });
        MyTweenPosition.PlayReverse();
        MyTweenScale.PlayReverse();
    }

}
