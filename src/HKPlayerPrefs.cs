/*
 * Static pass-through layer over Unity's PlayerPrefs: each setter and getter forwards its key and
 * value unchanged, and the key helpers add a presence check so callers learn whether a key
 * existed.
 */
using UnityEngine;
/// <summary>
/// 游戏本地缓存类 
/// </summary>
public class HKPlayerPrefs
{
	
	/// <summary>
	/// 保存本地存储文件
	/// </summary>
	/// <param name="_key">存储键</param>
	/// <param name="_value">存储键对应的对象</param>
	public static void SetInt(string _key, int _value)
	{
		PlayerPrefs.SetInt(_key, _value);
	}
	public static void SetFloat(string _key, float _value)
	{
		PlayerPrefs.SetFloat(_key, _value);
	}
	public static void SetString(string _key, string _value)
	{
		PlayerPrefs.SetString(_key, _value);
	}
	
	public static int GetInt(string _key)
	{
		return PlayerPrefs.GetInt(_key);
	}
	public static float GetFloat(string _key)
	{
		return PlayerPrefs.GetFloat(_key);
	}
	public static string GetString(string _key)
	{
		return PlayerPrefs.GetString(_key);
	}
	
	/// <summary>删除本地存储</summary>
	/// <param name="_key">键</param>
	/// <returns>有键并已删除时返回true；没键时返回false</returns>
	public static bool DeleteKey(string _key)
	{
		// Checking first lets the caller tell a real removal (true) from a key that was never
		// stored (false); the deletion itself is left to PlayerPrefs.
		if (PlayerPrefs.HasKey(_key))
		{
			PlayerPrefs.DeleteKey(_key);
			return true;
		}
		return false;
	}
	/// <summary>是否存储本地存储</summary>
	/// <param name="_key">键</param>
	public static bool HasKey(string _key)
	{
		if (PlayerPrefs.HasKey(_key))
		{
			return true;
		}
		return false;
	}
}
