/*
 * Static settings backed by PlayerPrefs; each property reads its key with a default on every get
 * and writes it on every set.
 */
using UnityEngine;

/// <summary>
/// 玩家的设置(音量、画质、自动战斗)，保存在 PlayerPrefs
/// </summary>
public class HKCommondSetting
{
    public static float AduioVolum
    {
        get { return PlayerPrefs.GetFloat("HKAduioVolum", 1f); }
        set { PlayerPrefs.SetFloat("HKAduioVolum", value); }
    }

    public static float BgmVolume
    {
        get { return PlayerPrefs.GetFloat("HKBgmVolume", 1f); }
        set { PlayerPrefs.SetFloat("HKBgmVolume", value); }
    }

    public static int GameQuality
    {
        get { return PlayerPrefs.GetInt("HKGameQuality", 1); }
        set { PlayerPrefs.SetInt("HKGameQuality", value); }
    }

    public static bool IsHeroAutoInstance
    {
        // Stored as 1 or 0; any other stored int reads as false, and the default is off.
        get { return PlayerPrefs.GetInt("HKIsHeroAutoInstance", 0) == 1; }
        set { PlayerPrefs.SetInt("HKIsHeroAutoInstance", value ? 1 : 0); }
    }
}
