using UnityEngine;

/// <summary>
/// 画面品质：0低 1中 2高
/// </summary>
public class HKGameQualitySetting : HKSingletonMonoBehaviour<HKGameQualitySetting>
{
    public int qualityLevel = 1;

    public void SetGameQualityLevel(int _level)
    {
        qualityLevel = _level;
        // 低、中品质限 30 帧，高品质 60 帧
        Application.targetFrameRate = _level >= 2 ? 60 : 30;
    }
}
