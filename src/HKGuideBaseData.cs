/*
 * Data record for one guide step. It holds scene, highlight, tip, mask and timing settings plus
 * runtime references such as the guided GameObject and an HKGuideCommpant. It has no logic of its
 * own; m_guideObject simply reads and writes a private field.
 */
using UnityEngine;

public class HKGuideBaseData
{
	public int index;

	public int sequence;

	public int subSeq;

	public string SceneName;

	public string hightlight;

	public string instanceName;

	public string tip_type1;

	public string tip_type2;

	public bool ShowMask;

	public string EventType;

	public string tipFont;

	public string Anchor;

	public float m_offsetX;

	public bool ShowOrHideJoy;

	public Vector3 TipVector3;

	public bool Finish_ShowJoy;

	public int MonsterGroupId;

	public int BossId;

	/// <summary>
	/// The only field here with a non-default initial value.
	/// </summary>
	public int windowName = -1;

	public bool Pause;

	public float VpTimer;

	public bool AlwaysMask_GuideStart;

	public bool AlwaysMask_Guiding;

	public bool CanCommit;

	private GameObject _gameObject;

	public Vector3 offset;

	public bool IsAutoOpenCloseWindow;

	public float m_waitingActionTime;

	public Vector3 m_highlightOffeset;

	public string talkSomehting_start;

	public string talkSomehting_end;

	public HKGuideCommpant m_guideCommpant;

	public bool AddHighLight;

	public bool m_canShowHighLight;

	public bool m_finishShowDialog;

	public GameObject m_guideObject
	{
		get
		{
			return this._gameObject;
		}
		set
		{
			this._gameObject = value;
		}
	}
}
