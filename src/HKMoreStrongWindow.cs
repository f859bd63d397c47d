/*
 * Fills the "get stronger" window each time it opens, showing the hero's power and level and the
 * recommended power for that level. It rates the hero as power over recommended power, capped at
 * 100 percent. It maps that rate to an evaluation entry whose text picks one to three rating
 * sprites from the city icon atlas. The close sprite's click closes this window through the UI
 * manager.
 */
using UnityEngine;

/// <summary>
/// 更强窗口
/// </summary>
public class HKMoreStrongWindow : HKUIWindowBase {
    
    public GameObject m_leftLayer;

    public GameObject m_rightLayer;
    
    //玩家战力
    public UILabel m_myselfPowerValueLabel;
    //我当前等级
    public UILabel m_myselfLevelLabel;
    //建议战斗力
    public UILabel m_requireBattleLabel;

    /// <summary>
    /// The single-sprite branch below uses indices 0 to 2, so the array needs at least three
    /// entries.
    /// </summary>
    public UISprite[] m_pingJiaSprites;

    /// <summary>
    /// 关闭
    /// </summary>
    public UISprite m_closeLayer;

	// Use this for initialization
	void Start () {

        UIEventListener.Get(m_closeLayer.gameObject).onClick += CloseLayer;
	}

    private void CloseLayer(GameObject _gameObject)
    {
        HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.MoreStrong, true);
   
    }

    /// <summary>
    /// Calls the base first, then rebuilds the display, so each open shows current values.
    /// </summary>
    public override void OnOpen()
    {
        base.OnOpen();

        InitWithLayer();
    }

    //更强界面
    private void InitWithLayer()
    {
        //显示更强界面
        int gPower = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.power;
        m_myselfPowerValueLabel.text = gPower.ToString();

        int myLevel = (int)HKSingletonMonoBehaviour<HKSpriteManager>.GetInstance().Hero.Data.level;
        // Wraps the level and caption in NGUI colour tags.
        m_myselfLevelLabel.text = string.Format("[2FDCD6]{0}[-][7eadb8]grade of suggested ATK Power：[-]",myLevel);

        //建议战力
        GuideRecommendModel guideR = HKSingletonMonoBehaviour<HKGuideRecommendDataManager>.GetInstance().GetRecommendModelByType(myLevel,1);

        // The recommended power comes from the type 1 recommendation row for the hero's level.
        m_requireBattleLabel.text = guideR.value.ToString();

        //百分比 评论
        float p = gPower*100.0f/guideR.value;
        // For example, power 4500 against 6000 gives 75, and 9000 against 6000 gives 150, capped
        // to 100. With a zero recommended value and positive power, the float division gives
        // infinity, which the cap also turns into 100.
        p = p > 100 ? 100 : p;

        // The int cast truncates the rate, so 75.9 is looked up as 75.
        GuideEvaluateModel evluateModel =  HKSingletonMonoBehaviour<HKGuideEvaluateDataManager>.GetInstance().GetGuideEvaluateModelByRateValue((int)p,0);

        string evluaetStr = evluateModel.evaluate_i18n;

        // Text with this marker is a '|' separated list of sprite names, one per rating sprite.
        // With two names, sprites 0 and 1 show them and the rest are hidden. Names beyond the
        // array length are ignored.
        if (evluaetStr.Contains("UI_Strong_S"))
        {
            string[] floats = evluaetStr.Split('|');
            for (int i = 0; i < m_pingJiaSprites.Length; i++)
            {
                if (i < floats.Length)
                {
                    m_pingJiaSprites[i].gameObject.SetActive(true);
                    HKIconManager.SetImage(m_pingJiaSprites[i], HKAtlasDefine.CITY_ICON, floats[i]);
                }
                else
                {
                    m_pingJiaSprites[i].gameObject.SetActive(false);
                }
            }
        }
        else
        {
            // Otherwise the whole text is one sprite name, shown on the first sprite only.
            m_pingJiaSprites[0].gameObject.SetActive(true);
            m_pingJiaSprites[1].gameObject.SetActive(false);
            m_pingJiaSprites[2].gameObject.SetActive(false);
            HKIconManager.SetImage(m_pingJiaSprites[0], HKAtlasDefine.CITY_ICON, evluaetStr);
        }
    }
}
