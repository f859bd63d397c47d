/*
 * World-map window that zooms a map texture onto a chosen chapter and hands the detail display to
 * HKChapterWindowManager. Opening bans the JoyPanel window, resets the map to its unzoomed state
 * with all chapter markers hidden, and requests league instance data. Clicking a chapter item
 * calls ShowChapterInfo through the m_checkItem callback set in Awake. Closing or going back lifts
 * four window bans and closes the WorldMap window. OnClose records the last chapter and difficulty
 * when the map was opened by its button.
 */
using UnityEngine;
using System.Collections;
using System.Collections.Generic;

public class HKWorldWindowManager : HKUIWindowBase
{

	public UITexture m_texture;
	public UIButton m_closeButton;

	public GameObject m_worldTitleObject;
	public UIButton m_homeButton;

	public UIButton m_chapterBackButton;

	public HKChapterWindowManager m_chapterWindowManager;

	public List<HKChapterItem> m_chapterItemList = new List<HKChapterItem>();

    [HideInInspector]
	public int m_currentChapterIndex;
	// Use this for initialization
	void Awake ()
	{
		EventDelegate.Add (m_closeButton.onClick, CloseLayer);
		EventDelegate.Add (m_chapterBackButton.onClick, BackLayer);

		// Chapter items call back into ShowChapterInfo through m_checkItem.
		foreach (HKChapterItem item in m_chapterItemList) {
			item.m_checkItem = ShowChapterInfo;
		}
	}

    public override void OnOpen()
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
        ResetWorldMap();
        HKSingletonMonoBehaviour<HKMenuButtonTipsManager>.GetInstance().RemoveTipsByType(HKModuleDefine.moduleType.worldMap);
		HKRequestManager.getInstance ().InstanceOfLeague ();
    }

    public override void OnClose()
    {
        base.OnClose();
        // The chapter id and difficulty are saved, and the flag cleared, only when the map was
        // opened by its button.
        if (HKApplicationDefine.OpenWorldMapByButton)
        {
            HKApplicationDefine.LastTimeChapterId = m_chapterWindowManager.m_chapterId;
            HKApplicationDefine.LastTimeDifficulty = m_chapterWindowManager.m_difficulty;
            HKApplicationDefine.OpenWorldMapByButton = false;
        }
    }
    private void UpdateChapters(HKChapterItem _chapterItem)
    {
        int state = HKSingletonMonoBehaviour<HKChapterDataManager>.GetInstance().ChapterUnlockState(_chapterItem.m_chapterIndex);
        _chapterItem.RefreshItem(state);
    }

    public void ShowChapterInfo(int _chapterNum, float _time = 0.2f)
    {
        // The index must be set before ZoomOut, which picks its target position from it. The
        // markers are then hidden and the chapter panel with its reward and status objects is
        // shown.
        m_currentChapterIndex = _chapterNum;

        HideChapterItem();

        ZoomOut(_time);

		m_chapterWindowManager.gameObject.SetActive (true);
        m_chapterWindowManager.m_starsBoxRewardObject.SetActive(true); //任务奖励
        m_chapterWindowManager.m_selectButtonName.gameObject.SetActive (true);//地图关卡状态

        m_chapterWindowManager.UpdateChatperInfo(m_currentChapterIndex);
    }


	/// <summary>
	/// Waits 0.2 s and fades in the header controls, then activates one chapter item per frame,
	/// fading it in and refreshing it from the chapter's unlock state.
	/// </summary>
	IEnumerator ShowChapterItem()
	{
		yield return new WaitForSeconds (0.2f);
		HKSpriteActionDefine.AlphaAction (m_homeButton.gameObject);//首页图标
		HKSpriteActionDefine.AlphaAction (m_closeButton.gameObject);//关闭图标
		HKSpriteActionDefine.AlphaAction (m_worldTitleObject);//"世界窗口名称"

		foreach (HKChapterItem item in m_chapterItemList) {

			item.gameObject.SetActive (true);
			yield return 0;
			HKSpriteActionDefine.AlphaAction (item.gameObject);
			UpdateChapters (item);
		}
	}
	public void ResetWorldMap()
	{
		// Snaps the texture back to the origin at unit scale with no tween, unlike the animated
		// ZoomIn.
		m_texture.transform.localPosition = Vector3.zero;
		m_texture.transform.localScale = Vector3.one;

		HideChapterItem ();
	}

	void HideChapterItem()
	{
		m_chapterWindowManager.gameObject.SetActive (false);//隐藏章节详细界面
		m_homeButton.gameObject.SetActive(false);
		m_closeButton.gameObject.SetActive(false);
		m_worldTitleObject.SetActive(false);
		foreach (HKChapterItem item in m_chapterItemList) {
			item.gameObject.SetActive(false);//隐藏世界地图章节标识
		}
	}

    /// <summary>
    /// Unlike CloseLayer, this also turns off the difficulty effect, but it neither plays the
    /// select sound nor resets the map.
    /// </summary>
    private void BackLayer()
    {
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.MainCity);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.MainHeroInfo);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.TaskProgressWindow);

        m_chapterWindowManager.ShowOrHidedifficultyEffect(false);

        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WorldMap);
    }

	public void ZoomOut (float _time = 0.2f)
	{
		Vector3 _scaleTo = Vector3.zero;

		// Chapter indexes 0–6 each map to a fixed target, and any other index leaves the texture
		// heading to Vector3.zero. Vectors built with two arguments get z = 0.
		switch (m_currentChapterIndex) {
		case 0:_scaleTo = new Vector3(-557,940,0);break;
		case 1:_scaleTo = new Vector3(-557,940,0);break;
		case 2:_scaleTo = new Vector3(-1401,159);break;
		case 3:_scaleTo = new Vector3(-428,16);break;
		case 4:_scaleTo = new Vector3(1255,-228,0);break;
		case 5:_scaleTo = new Vector3(1773,-894,0);break;
		case 6:_scaleTo = new Vector3(-665,-807);break;
		default:
			break;
		}

        if (!HKChapterWindowManager.m_showAll)
            HKAudio.Play ("Sound_UI_MapResize", 1.0f);

		// Scale and position tween together over _time, toward three times the normal size.
		TweenScale.Begin (m_texture.gameObject, _time, new Vector3(3,3,1));
		TweenPosition.Begin(m_texture.gameObject, _time, _scaleTo, false);
	}

	public void ZoomIn (float _time = 0.15f)
	{
        if (!HKChapterWindowManager.m_showAll)
            HKAudio.Play ("Sound_UI_MapResize", 1.0f);

		// Returns the map to unit scale at the origin, reversing ZoomOut.
		TweenScale.Begin (m_texture.gameObject, _time, Vector3.one);
		TweenPosition.Begin(m_texture.gameObject, _time, Vector3.zero);
	}
	
	public void CloseLayer ()
	{
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.JoyPanel);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.MainCity);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.MainHeroInfo);
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().RemoveBanWindow(HKUIDefine.WindowType.TaskProgressWindow);

        HKAudioCommon.playSelected ();
		ResetWorldMap ();
		HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.WorldMap);
	}

    public void ZoomOut_Editor()
    {
        // Applies a zoom instantly, without tweens or sound. Only indexes 0, 4 and 5 have targets
        // here; any other index places the texture at the origin at triple scale.
        Vector3 _scaleTo = Vector3.zero;

        switch (m_currentChapterIndex)
        {
            case 0: _scaleTo = new Vector3(142, 700, 0); break;
            case 4: _scaleTo = new Vector3(1840, 162, 0); break;
            case 5: _scaleTo = new Vector3(1773, -894, 0); break;
            default:
                break;
        }

        m_texture.gameObject.transform.localScale = new Vector3 (3,3,1);
        m_texture.gameObject.transform.localPosition = _scaleTo;
    }
}
