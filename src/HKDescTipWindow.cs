/*
 * Shows a description popup whose text comes from a table model. Clicking the background object
 * hides the popup and then runs any stored callback.
 */
using UnityEngine;

public class HKDescTipWindow :MonoBehaviour
{
    public Transform offset;
    public GameObject closeBGObj;
    public UILabel labelExplainDesc;
    public UIPanel panelLabel;
    public EventDelegate closeWinAction;

    public UIProgressBar properessBar;

    public HKDescTipWindow()
    {}

    void Start()
    {
        UIEventListener.Get(closeBGObj).onClick += OnCloseClick;
    }

    public void SetData(TableModelDescModel model, EventDelegate _closeWinAction = null)
    {
        labelExplainDesc.text = model.content_i18n;

        // Puts the label's panel one depth above this object's own panel so the text draws on top.
        panelLabel.depth = GetComponent<UIPanel>().depth + 1;

        closeWinAction = _closeWinAction;

        properessBar.value = 0f;
    }

    void OnCloseClick(GameObject go)
    {
        gameObject.SetActive(false);
        if (closeWinAction != null)
        {
            closeWinAction.Execute();
        }
    }

}
