/*
 * Shows a popup with the rift description, loading the localized text only while the label is
 * empty, and hides the popup when the close background is clicked.
 */
using UnityEngine;

public class HKRiftExplainTips : MonoBehaviour
{
	public GameObject closeBGObj;
	public UILabel labelExplainDesc;

	// Use this for initialization
	void Start () 
	{
		UIEventListener.Get(closeBGObj).onClick += OnCloseClick;
	}

	public void SetData()
	{
		if(labelExplainDesc.text.Length == 0)
		{
		labelExplainDesc.text = HKSingletonMonoBehaviour<HKModelDescModelManager>.GetInstance().GetContent_i18nById(CommonTools.ModelDescEnum.RiftDesc);
        }
		gameObject.SetActive(true);
	}

	void OnCloseClick(GameObject go)
	{
		gameObject.SetActive(false);
	}
}
