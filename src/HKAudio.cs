/*
 * Keeps audio state without making sound: effects are logged and their final volume recorded, and
 * the background music is just a name. The volume used is the call's volume times the channel's
 * master volume, and a result of zero means nothing is recorded.
 */
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// 声音: 背景音乐(同一时刻一首)和音效, 各有总音量; 音量为 0 时不播放
/// </summary>
public class HKAudio
{
    public static float bgmVolume = 1f;
    public static float effectVolume = 1f;
    public static string currentMusic;
    /// <summary>
    /// 最近播放的音效 -> 实际音量
    /// </summary>
    public static Dictionary<string, float> playedEffects = new Dictionary<string, float>();

    public static void Play(string _name, float _volume = 1f)
    {
        // Example: 0.8 with effectVolume 0.5 gives 0.4; with effectVolume 0, the effect is
        // dropped.
        float volume = _volume * effectVolume;
        if (volume <= 0f)
        {
            return;
        }
        playedEffects[_name] = volume;
        HKDebug.Log("音效:" + _name + " 音量:" + volume, null, "HKAudio");
    }

    public static void PlayMusic(string _name, float _volume)
    {
        // A product of zero clears the current music.
        currentMusic = bgmVolume * _volume > 0f ? _name : null;
    }

    public static bool IsPlaying(string _name)
    {
        return _name == currentMusic;
    }

    public static void SetBgmVolum(float _volume)
    {
        // Clamp01 keeps the volume in 0..1, and muting music also clears the current music.
        bgmVolume = Mathf.Clamp01(_volume);
        if (bgmVolume <= 0f)
        {
            currentMusic = null;
        }
    }

    public static void SetAudioEffectVolum(float _volume)
    {
        effectVolume = Mathf.Clamp01(_volume);
    }
}
