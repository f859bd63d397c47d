/*
 * Popup that introduces a mount. SetData looks up an ad row by id, then its mount and stage rows,
 * and fills the name, two descriptions and a rotating 3D model playing ShowIdle. Tapping the mask
 * closes the popup and, when HKActivityDataManager has a non-empty recommended-window list, asks
 * it to show a recommended window, passing this window's type. The model is taken from
 * HKSpriteManager and returned in OnClose.
 */
using System;
using UnityEngine;
using System.Collections.Generic;

public class HKUIMountADWindow : HKUIWindowBase
{
    public UILabel labelTitle;
    public UITexture backTexture;
    public UISprite closeMask;
    public UIProgressBar leftProperessBar;
    public UIProgressBar rightProperessBar;
    public UILabel labelName;
    public UILabel labelLeftType;
    public UILabel labelLeftDes;
    public UILabel labelRightType;
    public UILabel labelRightDes;
    public EquipWindow3DModelTextureListener xuanzhuan3D;
    public GameObject m_MercenGameObject;

    [HideInInspector]
    public GameObject m_3dMercenLModel;

    private void Awake()
    {
        // Uses += so this close handler is added alongside any existing handlers on the mask.
        UIEventListener.Get(this.closeMask.gameObject).onClick += this.OnWinClick;
        this.labelTitle.text = "New Mount";
    }

    private void OnWinClick(GameObject _go)
    {
        // The popup is closed before the recommendation check, so the recommended window is
        // requested only after this one is gone.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MountWindowAD, true);
        List<HKUIDefine.WindowType> recommendList = HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().GetRecommendWinList();
        if (recommendList != null && recommendList.Count > 0)
        {
            HKSingletonMonoBehaviour<HKActivityDataManager>.GetInstance().ShowRecommendWin(HKUIDefine.WindowType.MountWindowAD);
        }
    }

    public override void OnOpen()
    {
    }

    /// <summary>
    /// 显示坐骑AD信息
    /// </summary>
    /// <param name="_mountADId"></param>
    public void SetData(int _mountADId)
    {
        TableHorseAD _hordeAD = HKSingletonMonoBehaviour<HKHorseADManager>.GetInstance().GetById(_mountADId);
        TableHorseModel data = HKSingletonMonoBehaviour<HKHorseModelManager>.GetInstance().GetHorseTableById(_hordeAD.horse_id);
        this.labelName.text = string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)data.horse_grade), data.horse_name_i18n);

        // 设置property
        this.leftProperessBar.value = 0;
        this.rightProperessBar.value = 0;

        // 设置desc
        this.labelLeftDes.text = _hordeAD.left_des_i18n.Replace("\\n","\n");
        this.labelRightDes.text = _hordeAD.right_des_i18n.Replace("\\n", "\n");

        // The stage row comes from the ad's horse_id and horse_stage, so the model shows that
        // exact grade.
        TableHorseStageModel stagetableHorseStageModel = HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(_hordeAD.horse_id, _hordeAD.horse_stage);
        this.ShowMercen3DObj(stagetableHorseStageModel);
    }

    public void ShowMercen3DObj(TableHorseStageModel _stageData)
    {
        this.DestroyM_3dModelObject();
        this.m_3dMercenLModel = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMountToUI(_stageData.id, _stageData.horse_stage, "HKSpriteLayer");

        this.m_3dMercenLModel.transform.parent = this.m_MercenGameObject.transform;
        this.m_3dMercenLModel.transform.localScale = _stageData.ui_scale_vector3;

        // The offset works out to 1.6 * z / 15. With z = 15 the factor is 0.5 and 1.6 / 0.5 - 1.6
        // = 1.6, which places the model at x = -1.6.
        float dian = 15f / (_stageData.ui_position_vector3.z + 15f);
        dian = 1.6f / dian - 1.6f;
        this.m_3dMercenLModel.transform.localPosition = new Vector3(-dian, _stageData.ui_position_vector3.y, _stageData.ui_position_vector3.z);
        this.m_3dMercenLModel.transform.localEulerAngles = _stageData.ui_angle_vector3;
        this.xuanzhuan3D.model_3d = this.m_3dMercenLModel;

        Animator _anim = this.m_3dMercenLModel.GetComponent<Animator>();
        _anim.Play("ShowIdle");
    }

    public void DestroyM_3dModelObject()
    {
        if (null != m_3dMercenLModel)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RecoverMount(this.m_3dMercenLModel);
            this.m_3dMercenLModel = null;
        }
        if (null != this.xuanzhuan3D.model_3d)
        {
            this.xuanzhuan3D.model_3d = null;
        }
    }

    /// <summary>
    /// Returns the model to the pool whenever the popup closes.
    /// </summary>
    public override void OnClose()
    {
        this.DestroyM_3dModelObject();
    }
}
