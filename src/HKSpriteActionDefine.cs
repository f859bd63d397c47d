/*
 * Holds static helpers for game objects; AlphaAction shows the object, then tweens its alpha to 1
 * over 0.2 seconds.
 */
using UnityEngine;

public class HKSpriteActionDefine
{
	public static void AlphaAction(GameObject _object)
	{
		_object.SetActive(true);
		TweenAlpha.Begin(_object, 0.2f, 1f);
	}

	public static void TitleAction(GameObject _object)
	{
		Vector3 localPosition = _object.transform.localPosition;
	}
}
