/*
 * Displays one rift list row and counts its remaining time down once per second with
 * InvokeRepeating. The live count is kept in lastTime, and StopTime or expiry resets it.
 */
using UnityEngine;

public class HKRiftListItem : MonoBehaviour 
{
	public UISprite spriteIcon;
	public UILabel labelDifficulty;
	public UILabel labelNumber;
	public UILabel labelStatus;
	public UILabel labelLastTime;


    [HideInInspector]
	public RiftListItemModel currModel;
	int lastTime = 0;

	void Start () 
	{
		
	}

	public void SetData(RiftListItemModel _model)
	{
		currModel = _model;

		Table_SpaceCracksModel table = HKSingletonMonoBehaviour<HKSpaceCracksModelManager>.GetInstance().GetSpaceCracksModelById(_model.difficulty);
		HKIconManager.SetImage(spriteIcon, HKAtlasDefine.COMMON_ICON, table.icon, false);

		labelDifficulty.text = string.Format("{0}", table.difficulty_name_i18n);
		labelNumber.text = string.Format("[c7e8ef]{0} [2fdcd6]/[-] 6", _model.number);
		labelStatus.text = string.Format("[{0}]{1}[-]", _model.status == 1 ? "c7e8ef" : "5e7479",_model.status == 1 ? "Normal" : "challenging");
		labelLastTime.text = CommonTools.GetMinTypeBySecond(_model.lastTime);

		// Rows are reused for new models, so any countdown still running is cancelled first.
		// Without this, a second InvokeRepeating would tick twice per second.
		StopTime();
		if(_model.lastTime > 0)
		{	
			lastTime = _model.lastTime;
			InvokeRepeating("UpdatePassTime", 0f, 1f);
		}
	}

	public RiftListItemModel GetCurrModel()
	{
		if(lastTime > 0)
		{
			// Copies the live countdown back into the model, plus two, so the caller sees the
			// current remaining time rather than the value first given.
			currModel.lastTime = lastTime + 2;
		}
		return currModel;
	}

	public void Close()
	{
		StopTime();
	}

	void UpdatePassTime()
	{
		labelLastTime.text = CommonTools.GetMinTypeBySecond(lastTime);

        // With lastTime 3 the first tick runs at once, and the label reads 3, 2, 1, 0. On the tick
        // that shows 0, the model is cleared and the repeat is cancelled.
        if (lastTime <= 0)
        {
            currModel.lastTime = 0;
            StopTime();
        }

        lastTime--;
    }

	public void StopTime()
	{
		lastTime = 0; 
		CancelInvoke("UpdatePassTime");
	}
}
