/*
 * Shows the hero's current task as a small panel docked into the hero info window, with the task
 * name, progress text, a state icon, an optional reward item and blinking highlight effects.
 * OnOpen reparents the panel and calls UpdateProgress. UpdateProgress picks the task (the newest
 * task in the main city, the manager's current task id elsewhere), fills the shared labels through
 * SetProgressBaseInfo, and then branches to a main-city or instance handler. The m_canAcceptEffect
 * and m_noSubmitEffect flags stop a blink from replaying until the shown task id changes.
 * RefreshTaskProgress lets callers write the labels directly without a task lookup.
 */
using System;
using System.Collections.Generic;

public class HKTaskProgressWindow : HKUIWindowBase, HKGuideCommpant
{
	public UILabel m_taskName;

	public UILabel m_targetLabel;

	public UISprite m_topSprite;

	public UISprite m_bottomSprite;

	public UISprite m_taskState1;

	public UILabel m_taskState2;

	public UISprite m_backGroundSprite;

	public UnityEngine.GameObject m_tipObject;

	public UnityEngine.GameObject m_object;

	public UnityEngine.GameObject m_effect;

	public HKRewardItem m_rewardItem;

	/// <summary>
	/// Set once the accept-stage blink has played for m_taskId, so later refreshes of the same task
	/// do not replay it.
	/// </summary>
	private bool m_canAcceptEffect;

	/// <summary>
	/// Set once the completed-stage blink has played for m_taskId.
	/// </summary>
	private bool m_noSubmitEffect;

	/// <summary>
	/// Id of the task last shown. SetProgressBaseInfo compares it with the new task to detect a
	/// change and clear both effect flags.
	/// </summary>
	private int m_taskId;

	[UnityEngine.HideInInspector]
	private bool isInit;

	public override void OnOpen()
	{
		// Guide registration and the background click handler are added only on the first open.
		// Without the flag, each reopen would add another onClick subscription and QuickTask would
		// fire several times per click.
		if (!this.isInit)
		{
			HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Register(this, base.gameObject, base.GetType().FullName);
			UIEventListener.Get(this.m_backGroundSprite.gameObject).onClick += new UIEventListener.VoidDelegate(this.QuickTask);
			this.isInit = true;
		}
		this.SetWindowParant();
		this.UpdateProgress();
	}

	private void SetWindowParant()
	{
		// The panel is attached under the hero info window's m_rightOffset only when GetWindow
		// returns that window; otherwise the panel keeps its current parent.
		UnityEngine.GameObject window = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetWindow(HKUIDefine.WindowType.MainHeroInfo, false);
		if (window != null)
		{
			// The GameObject returned for TaskProgressWindow is parented to the offset, and its
			// scale and position are reset so it sits at the offset's origin at its normal size.
			UnityEngine.GameObject gameObject = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().OpenWindow(HKUIDefine.WindowType.TaskProgressWindow, false);
			HKHeroInfoWindow component = window.GetComponent<HKHeroInfoWindow>();
			component.m_rightOffset.transform.localPosition = new UnityEngine.Vector3(227f, -333f, 0f);
			gameObject.transform.parent = component.m_rightOffset;
			gameObject.transform.localScale = UnityEngine.Vector3.one;
			gameObject.transform.localPosition = UnityEngine.Vector3.zero;
		}
	}

	/// <summary>
	/// Only the first reward entry is displayed. With a reward, both labels move to x=63.6 to leave
	/// room for the item icon; without one they sit at x=176. The y values of 19 and -28 stay the
	/// same either way.
	/// </summary>
	private void AddRewardItem()
	{
		List<KeyValuePair<int, int>> rewardItemCount = this.GetRewardItemCount();
		if (rewardItemCount.Count > 0)
		{
			this.m_rewardItem.gameObject.SetActive(true);
			this.m_taskName.transform.localPosition = new UnityEngine.Vector3(63.6f, 19f, 0f);
			this.m_targetLabel.transform.localPosition = new UnityEngine.Vector3(63.6f, -28f, 0f);
			this.m_rewardItem.SetShowInfo(rewardItemCount[0].Key, rewardItemCount[0].Value, false, true, true);
		}
		else
		{
			this.m_rewardItem.gameObject.SetActive(false);
			this.m_taskName.transform.localPosition = new UnityEngine.Vector3(176f, 19f, 0f);
			this.m_targetLabel.transform.localPosition = new UnityEngine.Vector3(176f, -28f, 0f);
		}
	}

	/// <summary>
	/// Copies the task's local_add_goods entries for the hero's occupation key. An occupation with
	/// no entry yields an empty list, which hides the reward slot. No shared -1 key is read here.
	/// </summary>
	private List<KeyValuePair<int, int>> GetRewardItemCount()
	{
		HKTaskObjective taskObjective = this.GetTaskObjective();
		List<KeyValuePair<int, int>> list = new List<KeyValuePair<int, int>>();
		List<KeyValuePair<int, int>> list2;
		int occupation = HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.occupation;
		if (taskObjective.m_taskJsonData.local_add_goods.TryGetValue(occupation, out list2))
		{
			foreach (KeyValuePair<int, int> current in list2)
			{
				list.Add(new KeyValuePair<int, int>(current.Key, current.Value));
			}
		}
		return list;
	}

	private void QuickTask(UnityEngine.GameObject _gameObject)
	{
		// Background clicks do nothing outside the main city.
		if (!CommonTools.IsInMainCity())
		{
			return;
		}
		HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().QuickTask(true, 0);
	}

	/// <summary>
	/// In the main city the newest task is shown; in any other scene the task manager's
	/// m_currentTaskId is looked up. UpdateProgress hides m_object when the result is null.
	/// </summary>
	private HKTaskObjective GetTaskObjective()
	{
		HKTaskObjective result;
		if (CommonTools.IsInMainCity())
		{
			result = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetNewesTaskData();
		}
		else
		{
			result = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskById(HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().m_currentTaskId);
		}
		return result;
	}

	private void SetProgressBaseInfo(HKTaskObjective _tempObjective)
	{
		HKTaskObjective hKTaskObjective = _tempObjective;
		// A different task id clears both effect flags so the new task can blink again.
		if (hKTaskObjective != null && this.m_taskId != hKTaskObjective.m_taskId)
		{
			this.m_taskId = hKTaskObjective.m_taskId;
			this.m_canAcceptEffect = false;
			this.m_noSubmitEffect = false;
		}
		// NoSubmit and FINISHED share the Mission03 icon; every other state gets Mission02.
		if (hKTaskObjective.m_taskState == HKTaskDefine.HKTaskState.NoSubmit || hKTaskObjective.m_taskState == HKTaskDefine.HKTaskState.FINISHED)
		{
			this.m_taskState1.spriteName = "Icon_Title_Mission03";
		}
		else
		{
			this.m_taskState1.spriteName = "Icon_Title_Mission02";
		}
		this.m_object.SetActive(true);
		// The [C7E8EF]…[-] wrapper is NGUI colour markup around the task name.
		this.m_taskName.text = "[C7E8EF]" + hKTaskObjective.m_taskJsonData.name_i18n + "[-]";
		string taskProgressStr = HKSingletonMonoBehaviour<HKTaskManager>.GetInstance().GetTaskProgressStr(hKTaskObjective);
		this.m_targetLabel.text = taskProgressStr;
		this.AddRewardItem();
	}

	private void UpdateProgressInMainCity(HKTaskObjective _taskObjective)
	{
		HKTaskObjective tempObjective = _taskObjective;
		HKDebug.Log(string.Concat(new object[]
		{
			"主城刷新任务进度显示 id ",
			tempObjective.m_taskId,
			" 状态 ",
			tempObjective.m_taskState
		}), "g", "HKDEBUG");
		// None and UNFINISHED show the Translate_38 text and blink three times, once per task. The
		// true argument also hides m_taskState2 when the blink ends.
		if (tempObjective.m_taskState == HKTaskDefine.HKTaskState.None || tempObjective.m_taskState == HKTaskDefine.HKTaskState.UNFINISHED)
		{
			this.m_taskState2.enabled = true;
			this.m_taskState2.text = string.Format("[C7E8EF]{0}[-]", HKI18NDefine.Translate_38);
			if (base.gameObject.activeSelf && !this.m_canAcceptEffect)
			{
				this.BlinkEffect(3, true);
				this.m_canAcceptEffect = true;
			}
		}
		else if (tempObjective.m_taskState == HKTaskDefine.HKTaskState.NoSubmit)
		{
			this.m_taskState2.enabled = true;
			this.m_taskState2.text = string.Format("[C7E8EF]{0}[-]", "Completed");
			if (base.gameObject.activeSelf && !this.m_noSubmitEffect)
			{
				this.m_noSubmitEffect = true;
				this.BlinkEffect(1, false);
			}
			// In the NoSubmit state, the guide is paused and JoyPanel is added to the ban list,
			// then event 1105 is broadcast with the task after 0.5 s. Unlike the blink, this runs
			// on every refresh that finds the task in this state.
			HKSingletonMonoBehaviour<HKGuideManager>.GetInstance().Pause();
			HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
			vp_Timer.In(0.5f, delegate
			{
				HKEventSystem.getInstance().broadcastEvent(1105, tempObjective);
			}, null);
		}
		else
		{
			// All other states hide the top sprite and the state label.
			this.m_topSprite.gameObject.SetActive(false);
			this.m_taskState2.gameObject.SetActive(false);
		}
	}

	private void UpdateProgressInInstance(HKTaskObjective _taskObjective)
	{
		HKTaskObjective taskObjective = _taskObjective;
		if (taskObjective.m_taskState == HKTaskDefine.HKTaskState.NoSubmit)
		{
			this.m_taskState2.enabled = true;
			this.m_taskState2.text = string.Format("[C7E8EF]{0}[-]", "Completed");
			// If the content root is inactive, the tip is set straight to full alpha (duration 0)
			// instead of blinking.
			if (this.m_object.activeSelf)
			{
				if (base.gameObject.activeSelf && !this.m_noSubmitEffect)
				{
					this.m_noSubmitEffect = true;
					this.BlinkEffect(3, false);
				}
			}
			else
			{
				TweenAlpha.Begin(this.m_tipObject, 0f, 1f);
			}
		}
		else
		{
			// Outside the main city, only NoSubmit shows the state label.
			this.m_topSprite.gameObject.SetActive(false);
			this.m_taskState2.gameObject.SetActive(false);
		}
	}

	public void UpdateProgress()
	{
		// Effect visibility is set first, so it uses m_object's active state as left by the
		// previous refresh.
		this.ShowOrHideEffect();
		string currentSceneNameByRuntime = HKToolsUtil.GetCurrentSceneNameByRuntime();
		// Progress is shown only in scenes whose name contains HKInstance or in the main city;
		// anywhere else the content root is hidden.
		if (!currentSceneNameByRuntime.Contains("HKInstance") && !CommonTools.IsInMainCity())
		{
			this.m_object.SetActive(false);
			return;
		}
		HKTaskObjective taskObjective = this.GetTaskObjective();
		if (taskObjective == null)
		{
			this.m_object.SetActive(false);
			return;
		}
		this.SetProgressBaseInfo(taskObjective);
		if (CommonTools.IsInMainCity())
		{
			this.UpdateProgressInMainCity(taskObjective);
		}
		else
		{
			this.UpdateProgressInInstance(taskObjective);
		}
		// Anchors are re-evaluated after the sprite and text changes so the layout follows the new
		// sizes.
		this.m_taskState1.UpdateAnchors();
		this.m_taskState2.UpdateAnchors();
	}

	/// <summary>
	/// Schedules _num fade steps of m_tipObject with vp_Timer. Step i tweens alpha to 0 at i*0.3 s
	/// and back to 1 at i*0.6 s, each over 0.3 s. The top sprite hides at _num*0.6+0.3 s: 2.1 s for
	/// _num=3, 0.9 s for _num=1. With _Accept, the state label hides at that same moment.
	/// </summary>
	public void BlinkEffect(int _num, bool _Accept)
	{
		this.m_topSprite.gameObject.SetActive(true);
		// In the HKScene_QueRomit scene the state label stays hidden during the blink.
		if ("HKScene_QueRomit" == HKToolsUtil.GetCurrentSceneNameByRuntime())
		{
			this.m_taskState2.gameObject.SetActive(false);
		}
		else
		{
			this.m_taskState2.gameObject.SetActive(true);
		}
		for (int i = 1; i <= _num; i++)
		{
			vp_Timer.In((float)i * 0.3f, delegate
			{
				TweenAlpha.Begin(this.m_tipObject, 0.3f, 0f);
			}, null);
			vp_Timer.In((float)i * 2f * 0.3f, delegate
			{
				TweenAlpha.Begin(this.m_tipObject, 0.3f, 1f);
			}, null);
		}
		vp_Timer.In((float)_num * 2f * 0.3f + 0.3f, delegate
		{
			this.m_topSprite.gameObject.SetActive(false);
		}, null);
		if (_Accept)
		{
			vp_Timer.In((float)_num * 2f * 0.3f + 0.3f, delegate
			{
				this.m_taskState2.gameObject.SetActive(false);
			}, null);
		}
	}

	/// <summary>
	/// Writes the given name and progress straight to the labels, without a task lookup and without
	/// touching the reward item or the effect flags. Only NoSubmit gets the Mission03 icon here,
	/// while SetProgressBaseInfo also uses it for FINISHED.
	/// </summary>
	public void RefreshTaskProgress(HKTaskDefine.HKTaskState _taskState, string _taskProgress, string _taskName = null)
	{
		if (!this.m_object.activeSelf)
		{
			this.m_object.SetActive(true);
		}
		this.m_taskState2.gameObject.SetActive(false);
		this.m_taskName.text = _taskName;
		this.m_targetLabel.text = _taskProgress;
		if (_taskState == HKTaskDefine.HKTaskState.NoSubmit)
		{
			this.m_taskState1.spriteName = "Icon_Title_Mission03";
		}
		else
		{
			this.m_taskState1.spriteName = "Icon_Title_Mission02";
		}
		this.m_taskState1.gameObject.SetActive(true);
		this.m_taskState1.UpdateAnchors();
	}

	public void ShowOrHideEffect()
	{
		int level = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
		bool flag = HKApplicationEvent.InCity();
		// The effect shows only below hero level 10, while InCity reports true and the content
		// root is active.
		if (level < 10 && flag && this.m_object.activeSelf)
		{
			this.m_effect.gameObject.SetActive(true);
		}
		else
		{
			this.m_effect.gameObject.SetActive(false);
		}
	}

	/// <summary>
	/// GuideProgress and GuideClear have empty bodies, so guide notifications have no effect on
	/// this panel.
	/// </summary>
	public void GuideProgress(HKGuideBaseData _baseData)
	{
	}

	public void GuideClear()
	{
	}
}
