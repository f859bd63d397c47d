/*
 * One lazily built black mask under the CommonUI root: SetBlackWindow resets its timer, alpha and
 * visibility, and Update counts down, fading alpha when asked and hiding it at zero.
 */
using UnityEngine;

/// <summary>
/// 黑屏遮罩(UIRoot/CommonUI/BlackWindow): 切场景时盖住画面, 到时自动消失
/// </summary>
public class HKUIBlackWindow : MonoBehaviour
{
    private static HKUIBlackWindow instance;
    private UISprite mask;
    private float duration;
    private float remain;
    private bool isFade;

    /// <summary>
    /// _isShow 为 true 时黑屏 _time 秒后消失(_isFade 为 true 时期间逐渐变淡); false 时立即收起
    /// </summary>
    public static void SetBlackWindow(float _time, bool _isShow, bool _isFade = true)
    {
        // Later calls reuse the static instance instead of building another.
        if (instance == null)
        {
            GameObject go = new GameObject("BlackWindow");
            go.transform.parent = HKSingletonMonoBehaviour<HKUIManager>.GetInstance().GetRoot(HKUIDefine.RootType.CommonUI).transform;
            instance = go.AddComponent<HKUIBlackWindow>();
            instance.mask = go.AddComponent<UISprite>();
            instance.mask.color = Color.black;
        }
        instance.duration = _time;
        instance.remain = _time;
        instance.isFade = _isFade;
        // Reset to full black on each call, so a restart does not keep the faded alpha.
        instance.mask.alpha = 1f;
        instance.gameObject.SetActive(_isShow);
    }

    void Update()
    {
        remain -= Time.deltaTime;
        if (remain <= 0f)
        {
            gameObject.SetActive(false);
        }
        else if (isFade)
        {
            // Falls linearly: with 2 s total, alpha is 0.5 after 1 s.
            mask.alpha = remain / duration;
        }
    }
}
