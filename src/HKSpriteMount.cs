/*
 * Manages a rideable mount model attached to a player. BindMount loads the horse tables for an id
 * and stage, replaces the old model with a newly instantiated prefab, and parents it to the
 * player's transform. SpriteMountUp and SpriteMountDown show or hide the model and switch both the
 * mount's Animator and the player's action between run and idle, tracking this with isMountState
 * and isChangeMount. While mounted, a repeating timer plays a show-idle animation; running cancels
 * it and idling starts it again. RecoverMount forgets the current binding so that the next bind
 * reloads the model.
 */
using UnityEngine;

public class HKSpriteMount
{
    private GameObject SpriteMountGo;
    private Animator SpriteMountAnimator;
    private HKPlayerL playerOwner;
    private string lastMountStr;

    public bool isMountState = false;
    public string CurrentMountIdleName = string.Empty;
    public string CurrentMountRunName = string.Empty;
    public bool isChangeMount = false;

    private vp_Timer.Handle showIdleTimer = new vp_Timer.Handle();

    public HKSpriteMount(HKPlayerL _playerOwner)
    {
        this.playerOwner = _playerOwner;
    }

    public void BindMount(int _id,int _stage)
    {
        // This key identifies the current binding; for example, id 3 at stage 2 gives "3,2". The
        // model is reloaded only when the key changes.
        string curStr = string.Format("{0},{1}", _id, _stage);
        isChangeMount = lastMountStr != curStr;
        if (lastMountStr != curStr)
        {
            TableHorseModel _data = HKSingletonMonoBehaviour<HKHorseModelManager>.GetInstance().GetHorseTableById(_id);
            TableHorseStageModel _horseData = HKSingletonMonoBehaviour<HKHorseStageManager>.GetInstance().GetHorseStageById(_id, _stage);
            // If a lookup fails, the method returns before lastMountStr is updated and before
            // parenting, which leaves isChangeMount true so a later call retries the load.
            if (_data == null || _horseData == null)
            {
                return;
            }

            CurrentMountIdleName = _data.role_mount_idle;
            CurrentMountRunName = _data.role_mount_run;

            if (null != SpriteMountGo)
            {
                // The old model is destroyed before the new one loads, so each owner has at most
                // one mount object.
                GameObject.Destroy(SpriteMountGo);
                SpriteMountGo = null;
            }
        
            var tempgo = HKResLoad.GetInstance().Load(_horseData.avatarid, false, AssetBundleType.Prefab, "HKSprite/HKMount", false) as GameObject;
        
            SpriteMountGo = GameObject.Instantiate(tempgo) as GameObject;
            if (null != SpriteMountGo)
            {
                SpriteMountAnimator = SpriteMountGo.GetComponent<Animator>();
            }
            lastMountStr = curStr;

            //藏和查体验时屏蔽点击模型
            Transform[]  go = SpriteMountGo.GetComponentsInChildren<Transform>();
            for(int i=0; i<go.Length;i++)
            {
                go[i].gameObject.tag = HKApplicationDefine.MountTag;
            }

        }
        // This runs on every call, even when the binding has not changed, so the mount animation
        // follows the player's current run or idle state.
        CheckMountAction();
        if (null != SpriteMountGo)
        {
            SpriteMountGo.transform.parent = playerOwner.HKTransform;
            SpriteMountGo.transform.localPosition = Vector3.zero;
            SpriteMountGo.transform.localEulerAngles = Vector3.zero;
            // The model stays hidden until SpriteMountUp activates it.
            SpriteMountGo.SetActive(isMountState);
        }

    }

    public void SpriteMountUp(int _id, int _stage)
    {
        BindMount(_id, _stage);
        SpriteMountUp();
        ExecuteShowIdle();
    }

    /// <summary>
    /// 骑乘上坐骑
    /// </summary>
    public void SpriteMountUp()
    {
        //防止 重复上马
        if (isMountState && !isChangeMount)
        {
            return;
        }
      
        if (null != SpriteMountGo)
        {
            SpriteMountGo.SetActive(true);
        }
        CheckMountAction();
        CheckPlayerMountAction(true);
        // The flags are set after the animation calls. ExecuteShowIdle, which the id-and-stage
        // overload calls next, returns early unless isMountState or isChangeMount is set.
        isMountState = true;
        isChangeMount = false;
    }

    /// <summary>
    /// 坐骑下马
    /// </summary>
    public void SpriteMountDown()
    {
        // The timer is cancelled before the early return, so it stops even when the player is not
        // mounted.
        ClearShowIdleTime();

        if (!isMountState && !isChangeMount) 
        {
            return;
        }

        if (null != SpriteMountGo)
        {
            SpriteMountGo.SetActive(false);
        }

        if (null != SpriteMountAnimator)
        {
            SpriteMountAnimator.Play("STATE_IDLE.idle");
        }

        if (null != playerOwner)
        {
            playerOwner.IdleForce();
            playerOwner.ActionPlayAction.PlayActionByName("STATE_IDLE.stand");
        }
        isMountState = false;
        isChangeMount = false;
    }

    private void CheckMountAction()
    {
        if(null != playerOwner && null != SpriteMountAnimator)
        if (playerOwner.IsRun())
        {
            SpriteMountAnimator.Play("STATE_RUN.run");
        }
        else
        {
            SpriteMountAnimator.Play("STATE_IDLE.idle");
        }
    }

    private void CheckPlayerMountAction(bool _isUp)
    {
        if (null != playerOwner)
        {
            if (_isUp)
            {
                if (playerOwner.IsRun())
                {
                    if (!string.IsNullOrEmpty(CurrentMountRunName))
                    {
                        playerOwner.ActionPlayAction.PlayActionByName(CurrentMountRunName);
                    }
                }
                else
                {
                    if (!string.IsNullOrEmpty(CurrentMountIdleName))
                    {
                        playerOwner.ActionPlayAction.PlayActionByName(CurrentMountIdleName);
                    }
                }
            }
            else
            {
                playerOwner.IdleForce();
            }
        }
    }

    public void ExecuteShowIdle()
    {
        ClearShowIdleTime();
        if (!isMountState && !isChangeMount)
        {
            return;
        }

        isChangeMount = false;

        // Clearing first keeps a single schedule on the shared handle. The show-idle animation
        // first plays after 8 seconds and then at a 12-second interval, until ClearShowIdleTime
        // cancels it.
        vp_Timer.In(8f, () =>
        {
            MountShowIdle();
        }, 0, 12f, showIdleTimer);
    }

    public void ClearShowIdleTime()
    {
        if (showIdleTimer != null)
        {
            showIdleTimer.Cancel();
        }
    }


    /// <summary>
    /// 坐骑跑动
    /// </summary>
    public void MountRun()
    {
        if (null != SpriteMountAnimator)
        {
            SpriteMountAnimator.Play("STATE_RUN.run");
        }
        ClearShowIdleTime();
    }

    /// <summary>
    /// 坐骑待机
    /// </summary>
    public void MountIdle()
    {
        if (null != SpriteMountAnimator)
        {
            SpriteMountAnimator.Play("STATE_IDLE.idle");
        }

        ExecuteShowIdle();
    }

    /// <summary>
    /// 坐骑展示待机
    /// </summary>
    public void MountShowIdle()
    {
        if (null != SpriteMountAnimator)
        {
            SpriteMountAnimator.Play("ShowIdle");
        }

    }

    public void RecoverMount()
    {
        // Clearing the key makes the next BindMount reload the model, even for the same id and
        // stage.
        lastMountStr = string.Empty;
        CurrentMountIdleName = string.Empty;
        CurrentMountRunName = string.Empty;
        isMountState = false;
        if (null != SpriteMountGo)
        {
            GameObject.Destroy(SpriteMountGo);
        }
    }
    

}
