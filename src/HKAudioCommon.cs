/// <summary>
/// 常用界面音效
/// </summary>
public class HKAudioCommon
{
    /// <summary>
    /// Plays at the default volume 1, scaled by HKAudio.effectVolume.
    /// </summary>
    public static void playOk()
    {
        HKAudio.Play("Sound_UI_Button_Confirm");
    }

    public static void playSelected()
    {
        HKAudio.Play("Sound_UI_Item_Selected");
    }
}
