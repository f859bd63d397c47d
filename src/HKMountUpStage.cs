/*
 * Drives the mount advance panel and the reward panel that follows it, and switches between the
 * two with ShowUpStageObj. SetData looks up the owned-mount record in HKMountDataManager. An owned
 * mount gets its current and next grade, an advance button and two 3D models side by side. An
 * unowned mount gets a combine button, stage-1 values and one centred model. The buttons send an
 * advance or combine request once the manager's readiness check passes, and SetNewData later shows
 * the reward panel with its effect and model. Every model is taken from HKSpriteManager and handed
 * back through RecoverMount in the Destroy methods, which DestroyAll runs together.
 */
using UnityEngine;

public class HKMountUpStage : MonoBehaviour
{
    /// <summary>
    /// 升阶UI
    /// </summary>
    public GameObject upStageObj;

    public UILabel labelName;

    public GameObject noHaveObj;
    public GameObject haveObj;

    public EquipWindow3DModelTextureListener noHaveXuanzhuan3D;
    public GameObject noHaveParentGameObject;

    /// <summary>
    /// Model shown when the mount is not owned; ShowSingle3DObj fills it and
    /// DestroySingleM_3dObject empties it.
    /// </summary>
    [HideInInspector]
    public GameObject noHaveGameObject;
    public EquipWindow3DModelTextureListener haveLeftXuanzhuan3D;
    public GameObject haveLeftParentGameObject;

    /// <summary>
    /// Current-grade model on the left; Show3DObj sets it and DestroyM_3dObject returns it.
    /// </summary>
    [HideInInspector]
    public GameObject haveLeftGameObject;
    public EquipWindow3DModelTextureListener haveRightXuanzhuan3D;
    public GameObject haveRightParentGameObject;

    /// <summary>
    /// Next-grade model on the right; it stays null whenever Show3DObj receives no next stage.
    /// </summary>
    [HideInInspector]
    public GameObject haveRightGameObject;

    public UILabel labelCurrStage;
    public UILabel labelNextStage;
    public UILabel label_max_hp;
    public UILabel label_add_max_hp;
    public UILabel label_attack;
    public UILabel label_add_attack;
    public UILabel label_defence;
    public UILabel label_add_defence;
    public UILabel label_add_hp_percent;               //总生命百分比
    public UILabel label_add_add_hp_percent;
    public UILabel label_add_attack_percent;           //总攻击百分比
    public UILabel label_add_add_attack_percent;
    public UILabel label_add_defenceb;                 //总防御加成
    public UILabel label_add_add_defenceb;

    public UISprite SpriteUpStageIcon;
    public UILabel labelUpStageNum;
    public UISprite SpriteUpStageQuality;
    public UIButton btnUpStage;
    public UIButton btnCompose;

    /// <summary>
    /// 获得UI
    /// </summary>
    public GameObject getObj;
    public UILabel labelTitle;
    public UILabel labelGetName;
    public UILabel labelGetStage;
    public UISprite btnCloseGet;
    public ParticleSystem upStageEffect;

    public EquipWindow3DModelTextureListener getXuanzhuan3D;
    public GameObject getParentGameObject;

    /// <summary>
    /// Model for the reward panel; ShowGet3DObj fills it and DestroyGetM_3dObject empties it.
    /// </summary>
    [HideInInspector]
    public GameObject getGameObject;
    public ParticleSystem getEffect;

    #region 静态文本
    public UILabel labelshengming;
    public UILabel labelgongji;
    public UILabel labelfangyu;
    public UILabel labelzuoqishegnming;
    public UILabel labelzuoqigongji;
    public UILabel labelzuoqifangyu;

    public UILabel labeljinjie;
    public UILabel labelhecheng;
    public UILabel labeljixu;
    public UILabel label1jie;
    #endregion



    /// <summary>
    /// Mount whose id the button handler sends; only SetData sets it, so the buttons always act on
    /// the last mount shown.
    /// </summary>
    public TableHorseModel currData;

    public delegate void OnCloseTipBtnClickDelegate();

    /// <summary>
    /// Invoked after the reward panel's close sprite is tapped; the mount window sets it to return
    /// to the detail view.
    /// </summary>
    public OnCloseTipBtnClickDelegate OnCloseTipBtnClick;

    private void Awake()
    {
        // Fixed captions; label1jie reads "1Grade" because the number and the word are joined with
        // no space.
        this.labelshengming.text = "HP";
        this.labelgongji.text = "ATK";
        this.labelfangyu.text = "DEF";

        this.labelzuoqishegnming.text = "Mount HP";
        this.labelzuoqigongji .text = "Mount ATK";
        this.labelzuoqifangyu.text = "Mount DEF";

        this.labeljinjie.text = "Advance";
        this.labelhecheng.text = "Combine";

        this.labeljixu.text = "Touch anywhere to continue";
        this.label1jie.text = string.Format("1{0}", "Grade");
    }

    private void Start()
    {
        // Both buttons share one handler, which tells them apart through UIButton.current.
        EventDelegate.Add(this.btnCompose.onClick, this.OnBtnClick);
        EventDelegate.Add(this.btnUpStage.onClick, this.OnBtnClick);
        // Assigned with = rather than +=, so this replaces any earlier click handler on the close
        // sprite.
        UIEventListener.Get(this.btnCloseGet.gameObject).onClick = this.CloseGetTip;
    }

    private void OnBtnClick()
    {
        UIButton btn = UIButton.current;
        // Readiness is checked once for both buttons, and only the request sent differs; SetData
        // runs the same check with false as the second argument to drive the button tips.
        bool isComplete = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().IsUpStage(this.currData.id, true);
        if (btn == this.btnUpStage)
        {
            if (!isComplete)
            {
                return;
            }
            HKRequestManager.getInstance().ReqMountUpStage(this.currData.id);
        }
        else if (btn == this.btnCompose)
        {
            if (!isComplete)
            {
                return;
            }
            HKRequestManager.getInstance().ReqMountCompose(this.currData.id);
        }
    }

    private void CloseGetTip(GameObject go)
    {
        // Both result effects stop before the owner is told; with no subscriber, stopping the
        // effects is all that happens.
        this.HideEffect();

        if (null != this.OnCloseTipBtnClick)
        {
            this.OnCloseTipBtnClick();
        }
    }

    public void SetData(TableHorseModel _data)
    {
        this.currData = _data;
        // Shows the advance panel and hides the reward panel and its effects before any data is
        // filled.
        this.ShowUpStageObj(true);
        this.labelName.text = string.Format("[{0}]{1}[-]",HKItemDefine.getGradeFontColor_Str((byte)_data.horse_grade),_data.horse_name_i18n);
        HKMountGetModel getMount = null;
        // mountGets holds owned mounts keyed by table id; a missing key means the mount has not
        // been obtained, and that selects the combine layout below.
        if (HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().mountGets.ContainsKey(_data.id))
        {
            getMount = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().mountGets[_data.id];
        }
        else
        {
            getMount = null;
        }

        this.haveObj.SetActive(null != getMount);
        this.noHaveObj.SetActive(null == getMount);
        // The result only toggles the tip marker on whichever of the two buttons is visible.
        bool isComplete = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().IsUpStage(_data.id, false);
        if (null != getMount)
        {
            //普通按钮，按钮根据材料的数量状态变化
            this.labelCurrStage.text = string.Format("{0}{1}", getMount.Stage, "Grade");
            this.labelNextStage.text = string.Format("{0}{1}", getMount.Stage + 1, "Grade");
            this.btnUpStage.gameObject.SetActive(true);
            this.btnCompose.gameObject.SetActive(false);
            this.btnUpStage.GetComponent<HKUIButton>().IsShowTips = isComplete;
        }
        else
        {
            //合成按钮，按钮根据材料的数量状态变化
            this.btnUpStage.gameObject.SetActive(false);
            this.btnCompose.gameObject.SetActive(true);
            this.btnCompose.GetComponent<HKUIButton>().IsShowTips = isComplete;
        }

         // The text is built by the manager from the table row and the owned record, which may be
         // null here.
         this.labelUpStageNum.text = HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().GetUpStageUseNum(_data, getMount);

        TableHorseStageModel stageData = null;
        // Stage-1 data is fetched only for an unowned mount; for an owned one stageData stays null
        // and the current stage comes from getMount.StageData, so later steps branch on getMount
        // rather than on stageData.
        if (null == getMount)
        {
            stageData = HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(_data.id, 1);
        }
        // Material item id: the stage-1 requirement for an unowned mount, otherwise the current
        // stage's requirement.
        int itemAiji = null == getMount ? stageData.Up_stage_useId : getMount.StageData.Up_stage_useId;
        HKItemDataBase currItem = HKSingletonMonoBehaviour<HKItemDataManager>.GetInstance().GetItemDataById(itemAiji);
        HKIconManager.SetImage(this.SpriteUpStageIcon,HKAtlasDefine.ITEM_ICON, currItem.icon, true);
        // Size is fixed at 74 by 74 after the image is set, and the quality frame below follows
        // the material item's grade.
        this.SpriteUpStageIcon.width = this.SpriteUpStageIcon.height = 74;
        this.SpriteUpStageIcon.GetComponent<HKUIShowItemFromButton>().ItemId = itemAiji;
        this.SpriteUpStageQuality.spriteName =  HKItemDefine.getGradeImg((byte)currItem.grade);

        // stageData is passed so the unowned case can show stage-1 values; it is null for owned
        // mounts.
        this.ShowProperty(_data, getMount, stageData);

        // Both model sets go back to the pool first, so switching between owned and unowned mounts
        // leaves no model from the previous call.
        this.DestroySingleM_3dObject();
        this.DestroyM_3dObject();
        if (null == getMount)
        {
            this.ShowSingle3DObj(stageData);
        }
        else
        {
            // The next stage is the current horse_stage plus one; when that lookup returns null,
            // Show3DObj places only the left model.
            TableHorseStageModel horseStageData = HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(_data.id, getMount.StageData.horse_stage + 1);
            this.Show3DObj(getMount.StageData, horseStageData);
        }
    }

    /// <summary>
    /// Fetches the model for this stage, parents it under noHaveParentGameObject, and applies the
    /// table's scale, y, z and angles.
    /// </summary>
    public void ShowSingle3DObj(TableHorseStageModel _stageData)
    {
        this.DestroySingleM_3dObject();
        this.noHaveGameObject = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMountToUI(_stageData.id, _stageData.horse_stage, "HKSpriteLayer");
        this.noHaveGameObject.transform.parent = this.noHaveParentGameObject.transform;
        this.noHaveGameObject.transform.localScale = _stageData.ui_scale_vector3;
        // Zero divided by the depth factor is 0 for any finite z, so this model keeps x = 0 and
        // sits centred, unlike the pair in Show3DObj.
        float dian = 15f / (_stageData.ui_position_vector3.z + 15f);
        dian = 0.0f / dian;
        this.noHaveGameObject.transform.localPosition = new Vector3(-dian, _stageData.ui_position_vector3.y, _stageData.ui_position_vector3.z);
        this.noHaveGameObject.transform.localEulerAngles = _stageData.ui_angle_vector3;
        this.noHaveXuanzhuan3D.model_3d = this.noHaveGameObject;
    }

    /// <summary>
    /// Left is the owned stage and right is the next one, placed as mirror images around the
    /// centre.
    /// </summary>
    public void Show3DObj(TableHorseStageModel _leftStageData, TableHorseStageModel _rightStageData)
    {
        this.DestroyM_3dObject();
        this.haveLeftGameObject = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMountToUI(_leftStageData.id, _leftStageData.horse_stage, "HKSpriteLayer");
        this.haveLeftGameObject.transform.parent = this.haveLeftParentGameObject.transform;
        this.haveLeftGameObject.transform.localScale = _leftStageData.ui_scale_vector3;
        // The offset works out to 2.8 * z / 15. With z = 15 the factor is 0.5 and 2.8 / 0.5 - 2.8
        // = 2.8, so the left model sits at x = -2.8; with z = 0 it stays at x = 0.
        float dian = 15f / (_leftStageData.ui_position_vector3.z + 15f);
        dian = 2.8f / dian - 2.8f;
        this.haveLeftGameObject.transform.localPosition = new Vector3(-dian, _leftStageData.ui_position_vector3.y, _leftStageData.ui_position_vector3.z);
        this.haveLeftGameObject.transform.localEulerAngles = _leftStageData.ui_angle_vector3;
        this.haveLeftXuanzhuan3D.model_3d = this.haveLeftGameObject;

        if (null == _rightStageData)
        {
            //满阶的是算了
            return;
        }

        this.haveRightGameObject = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().AddMountToUI(_rightStageData.id, _rightStageData.horse_stage, "HKSpriteLayer");
        this.haveRightGameObject.transform.parent = this.haveRightParentGameObject.transform;
        this.haveRightGameObject.transform.localScale = _rightStageData.ui_scale_vector3;
        float dian1 = 15f / (_rightStageData.ui_position_vector3.z + 15f);
        dian1 = 2.8f / dian1 - 2.8f;
        // Positive x mirrors the left model, so a right model with z = 15 sits at x = +2.8.
        this.haveRightGameObject.transform.localPosition = new Vector3(dian1, _rightStageData.ui_position_vector3.y, _rightStageData.ui_position_vector3.z);
        this.haveRightGameObject.transform.localEulerAngles = _rightStageData.ui_angle_vector3;
        this.haveRightXuanzhuan3D.model_3d = this.haveRightGameObject;
    }

    /// <summary>
    /// Recovers the pooled model and clears both the field and the viewer's reference, so a second
    /// call does nothing.
    /// </summary>
    public void DestroySingleM_3dObject()
    {
        if (null != this.noHaveGameObject)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RecoverMount(this.noHaveGameObject);
            this.noHaveGameObject = null;
        }
        if (null != this.noHaveXuanzhuan3D.model_3d)
        {
            this.noHaveXuanzhuan3D.model_3d = null;
        }
    }

    /// <summary>
    /// Follows the same pattern as DestroySingleM_3dObject for the pair, checking each side
    /// separately because the right model can be absent.
    /// </summary>
    public void DestroyM_3dObject()
    {
        if (null != this.haveLeftGameObject)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RecoverMount(this.haveLeftGameObject);
            this.haveLeftGameObject = null;
        }
        if (null != this.haveLeftXuanzhuan3D.model_3d)
        {
            this.haveLeftXuanzhuan3D.model_3d = null;
        }
        if (null != this.haveRightGameObject)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RecoverMount(this.haveRightGameObject);
            this.haveRightGameObject = null;
        }
        if (null != this.haveRightXuanzhuan3D.model_3d)
        {
            this.haveRightXuanzhuan3D.model_3d = null;
        }
    }

    /// <summary>
    /// Base values are filled through the manager; this method only sets the six "+" gain labels.
    /// firstStage must be non-null whenever getMount is null.
    /// </summary>
    private void ShowProperty(TableHorseModel _data, HKMountGetModel getMount, TableHorseStageModel firstStage)
    {
        System.Collections.Generic.List<UILabel> hpLabel = new System.Collections.Generic.List<UILabel>();
        hpLabel.Add(this.label_max_hp);
        hpLabel.Add(this.label_attack);
        hpLabel.Add(this.label_defence);
        hpLabel.Add(this.label_add_hp_percent);
        hpLabel.Add(this.label_add_attack_percent);
        hpLabel.Add(this.label_add_defenceb);
        HKSingletonMonoBehaviour<HKMountDataManager>.GetInstance().SetStageUIProperty(hpLabel);

        if (null == getMount)
        {
            // Unowned mount: the full stage-1 values are shown as the gain.
            this.label_add_max_hp.text = "+" + firstStage.curr_hp;
            this.label_add_attack.text = "+" + firstStage.curr_attack;
            this.label_add_defence.text = "+" + firstStage.curr_defence;
            this.label_add_add_hp_percent.text = "+"+CommonTools.ConvertAddValue(firstStage.add_hp_percent) ;
            this.label_add_add_attack_percent.text = "+"+CommonTools.ConvertAddValue(firstStage.add_attack_percent) ;
            this.label_add_add_defenceb.text ="+"+CommonTools.ConvertAddValue(firstStage.add_defence) ;
        }
        else
        {
            //满阶
            if (getMount.isMaxStage)
            {
                // At max grade the flat gains are blank and the percentage gains read 0%.
                this.label_add_max_hp.text = string.Empty;
                this.label_add_attack.text = string.Empty;
                this.label_add_defence.text = string.Empty;

                this.label_add_add_hp_percent.text = string.Format("{0}%",0);
                this.label_add_add_attack_percent.text = string.Format("{0}%", 0);
                this.label_add_add_defenceb.text = string.Format("{0}%", 0);
            }
            else
            {
                // 获取下阶数据
                TableHorseStageModel nextHorseStageData = HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(getMount.modelId, getMount.Stage + 1);
                // Gains are next-stage values minus current-stage values; for example, curr_hp 500
                // at the next stage and 350 now shows "+150". Percentage gains go through
                // ConvertAddValue after the subtraction.
                this.label_add_max_hp.text = "+" + (nextHorseStageData.curr_hp - getMount.StageData.curr_hp);
                this.label_add_attack.text = "+" + (nextHorseStageData.curr_attack - getMount.StageData.curr_attack);
                this.label_add_defence.text = "+" + (nextHorseStageData.curr_defence - getMount.StageData.curr_defence);

                this.label_add_add_hp_percent.text ="+" + CommonTools.ConvertAddValue((nextHorseStageData.add_hp_percent - getMount.StageData.add_hp_percent));
                    
                this.label_add_add_attack_percent.text = "+" + CommonTools.ConvertAddValue(nextHorseStageData.add_attack_percent - getMount.StageData.add_attack_percent);
                this.label_add_add_defenceb.text = "+" + CommonTools.ConvertAddValue(nextHorseStageData.add_defence - getMount.StageData.add_defence);
            }
        }
    }

    /// <summary>
    /// Called with the mount record after a combine or advance. Stage 1 selects the "received"
    /// wording and getEffect, and any higher stage selects the advance wording and upStageEffect.
    /// </summary>
    public void SetNewData(HKMountGetModel _getModel)
    {
        // Switches to the reward panel; HideEffect runs inside it first, so only the effect chosen
        // below plays.
        this.ShowUpStageObj(false);
        if (_getModel.Stage == 1)
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.getEffect, true, false);
        }
        else
        {
            HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.upStageEffect, true, false);
        }
        this.labelTitle.text = _getModel.Stage == 1 ? "Congratulation, you have receive" : "Congrats for successful advance";
        this.labelGetStage.text = string.Format("{0}{1}", _getModel.Stage,"Grade");
        this.labelGetName.text =string.Format("[{0}]{1}[-]", HKItemDefine.getGradeFontColor_Str((byte)_getModel.Data .horse_grade),_getModel.Data.horse_name_i18n);
        // Shows the model of the stage just reached.
        this.ShowGet3DObj(_getModel.StageData);
    }


    public void ShowGet3DObj (TableHorseStageModel _stageData)
    {
        this.DestroyGetM_3dObject();
        this.getGameObject = HKSingletonMonoBehaviour<HKSpriteManager> .GetInstance().AddMountToUI(_stageData.id, _stageData.horse_stage , "HKSpriteLayer");
        this.getGameObject.transform.parent = this.getParentGameObject.transform;
        this.getGameObject.transform.localScale = _stageData.ui_scale_vector3;
        float dian = 15f / (_stageData.ui_position_vector3.z + 15f);
        // Zero offset for any finite z, as in ShowSingle3DObj, so the reward model stays centred.
        dian = 0.0f / dian;
        this.getGameObject.transform.localPosition = new Vector3(-dian, _stageData.ui_position_vector3.y, _stageData.ui_position_vector3.z);
        this.getGameObject.transform.localEulerAngles = _stageData.ui_angle_vector3;
        this.getXuanzhuan3D.model_3d = this.getGameObject;
    }

    public void DestroyGetM_3dObject()
    {
        if (null != this.getGameObject)
        {
            HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().RecoverMount(this.getGameObject);
            this.getGameObject = null;
        }
        if (null != this.getXuanzhuan3D.model_3d)
        {
            this.getXuanzhuan3D.model_3d = null;
        }
    }

    /// <summary>
    /// 隐藏升阶特效
    /// </summary>
    public void HideEffect()
    {
        // The second argument false hides each effect, while SetNewData passes true there to play
        // one.
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.getEffect, false, false);
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().PlayUIEffect(this.upStageEffect, false, false);
    }


    /// <summary>
    /// /显示升阶还是坐骑获得界面
    /// </summary>
    /// <param name="b"></param>
    private void ShowUpStageObj(bool b)
    {
        // Any running result effect is stopped on every panel switch.
        this.HideEffect();
        this.upStageObj.SetActive(b);
        this.getObj.SetActive(!b);
    }

    /// <summary>
    /// 销毁3D
    /// </summary>
    public void DestroyAll()
    {
        // Returns all four possible models to the pool and stops the effects; the mount window's
        // OnClose calls this.
        this.DestroySingleM_3dObject();
        this.DestroyM_3dObject();
        this.DestroyGetM_3dObject();
        this.HideEffect();
    }
}
