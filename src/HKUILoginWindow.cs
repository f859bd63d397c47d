/*
 * Drives the login screen. On enable it shows an update panel with a remote notice, or a bundled
 * fallback text. Closing that panel shows either the account/password panel or the SDK panel,
 * depending on HKResCheckManager.netLoginType. The server list is loaded once through
 * HKServerInfoManager and sorted. It is shown as a grid of groups of serverGroupCount plus a fixed
 * pool of server slots, and the chosen server lives in the manager singleton and in PlayerPrefs.
 * Both login paths set the global game IP and port and call login(), and Update acts on the
 * connection result in a later frame.
 */
using System;
using System.Collections.Generic;
using UnityEngine;
using BestHTTP;
using System.Text;

public class HKUILoginWindow : HKUIWindowBase
{
    /// <summary>
    /// Account ID at index 0 and password at index 1; OnEnable stops early unless exactly two
    /// inputs are assigned, and both login paths read these indices.
    /// </summary>
    public UIInput[] uiInputs;
    public UILabel updateLabel;

    public GameObject updateWinClose;
    public UIWidget updateGB;
    public Transform versionObj;
    public UILabel versionLabel;
    public UILabel LastSelectServerName;
    public GameObject updateWindow;
    public GameObject selectServerWindow;
    public GameObject loginServerWindow;
    // select sever
    public UILabel window_LastSelectServerName;      // 上次选择服务器名字
    public UISprite window_LastSelectServerState;    // 上次选择服务器状态
    public GameObject btnSelectClose;
    public GameObject groupServerNoneClone;          // 区服组列表Item
    public UIGrid groupServerGrid;                   // 区服组列表
    public UISprite spriteGroupSelectd;              // 选中区组框框
    /// <summary>
    /// Fixed pool of server slots reused for every group. Each slot's GameObject name is set to the
    /// 1-based position of its server in serverInfos, which OnClickServer parses back.
    /// </summary>
    public HKSelectServerItem[] serverList;          // 服务器列表
    public UISprite spriteItemSelected;              // 选中服务器框框
    [HideInInspector]
    public List<HKServerInfo> serverInfos = new List<HKServerInfo>();
    private string userIDGet = string.Empty;//服务器回调式获取到的id
    /// <summary>
    /// Set by login() and cleared by Update, so the connection result in netstate is handled
    /// exactly once.
    /// </summary>
    bool netCallBackOver = false;
    int netstate;
    /// <summary>
    /// The "Recommend Server" group item; onClickGoupServer compares against it to know whether the
    /// recommended group was clicked.
    /// </summary>
    private GameObject currTuiJianServerGroup;
    /// <summary>
    /// Static, so every instance shares the same group size. It sets both how many servers a group
    /// covers and how many slots onClickGoupServer fills.
    /// </summary>
    public static int serverGroupCount = 15;                 // 区组显示个数
    /// <summary>
    /// Set when a login attempt starts and cleared in Update once the connection result is handled,
    /// blocking repeated clicks in between.
    /// </summary>
    bool isLoginIng = false;

    /// <summary>
    /// Proxies the manager singleton's currServerInfo, so the selected server is shared with
    /// anything else reading the manager.
    /// </summary>
    HKServerInfo _currSelectHkServerInfo
    {
        get { return HKSingletonMonoBehaviour<HKServerInfoManager>.GetInstance().currServerInfo; }
        set { HKSingletonMonoBehaviour<HKServerInfoManager>.GetInstance().currServerInfo = value; }
    }      // 当前服务器状态
    private HKSelectGroupServerItem currGroupServerItem; // 当前区组服务器显示对象
    #region
    public GameObject SdkWindow;
    public UIButton btnsdkLogin;
    public UIButton btnsdkCancel;
    public UILabel sdlLogin_LastSelectServerName;      // 上次选择服务器名字
    public UISprite sdlLogin_LastSelectServerState;    // 上次选择服务器状态
    #endregion
    /// <summary>
    /// Runs after Awake, so the correct login panel is chosen once the slot listeners are wired.
    /// </summary>
    void Start()
    {
        UpdateLoginButton();
    }

    public override void OnOpen()
    {
        base.OnOpen();
        // Enables the select-server and SDK login buttons. m_canClickLoginButton defaults to
        // false, so those buttons do nothing until the window is opened.
        m_canClickLoginButton = true;
    }

    private float loginStartTime;
    /// <summary>
    /// Picks the visible login panel. Type 0 shows the account/password panel; any other value
    /// shows the SDK panel. isShowCancel is fixed at false, so the switch-account button stays
    /// hidden and the login button sits centred at x = 0.
    /// </summary>
    void UpdateLoginButton()
    {
        HKLocalVersion localVersonInfo = HKApplicationEvent.GetLocalVersionFile();
        if (HKResCheckManager.netLoginType == 0)
        {
            HKDebug.Log("普通登录方式", "g", "HKDEBUG");
            loginServerWindow.SetActive(true);
            SdkWindow.gameObject.SetActive(false);
        }
        else
        {
            HKDebug.Log("SDK登录方式", "g", "HKDEBUG");
            loginServerWindow.SetActive(false);
            bool isShowCancel = false;
            // 是否显示切换账号
            btnsdkCancel.gameObject.SetActive(isShowCancel);
            // 居中按钮位置
            btnsdkLogin.transform.localPosition = isShowCancel ? new Vector3(-200, -50, 0) : new Vector3(0, -50, 0);
            SdkWindow.gameObject.SetActive(true);
        }
    }
    void Awake()
    {
        // Starts the server list load without callbacks; on success the group grid and
        // last-selected server are set up inside the load callback.
        initServerList(null, null);
        for (int i = 0; i < serverList.Length; i++)
        {
            UIEventListener.Get(serverList[i].gameObject).onClick = OnClickServer;
            serverList[i].gameObject.SetActive(false);
        }
        UIEventListener.Get(updateWinClose).onClick += CloseUpdateWindow;
        UIEventListener.Get(btnSelectClose).onClick += closeSelectServerWindow;
    }

    void initGroupServerList()
    {
        // With fewer than serverGroupCount servers, both the recommended group and the single
        // "1-N" group start at position 1.
        if (serverInfos.Count < serverGroupCount)
        {
            currTuiJianServerGroup = cloneBigServerNone(1, "Recommend Server");
            onClickGoupServer(currTuiJianServerGroup);
            cloneBigServerNone(1, string.Format("1-{0}{1}", serverInfos.Count, "Server"));
        }
        else
        {
            // Integer division gives the number of groups. For example, 30 servers with a group
            // size of 15 give two groups, "1-15" and "16-30", and a recommended group starting at
            // position 16, covering the last 15 positions.
            int groupNum = (serverInfos.Count / serverGroupCount);
            currTuiJianServerGroup = cloneBigServerNone(serverInfos.Count - serverGroupCount + 1, "Recommend Server");
            // Selecting the recommended group right away fills the server slots before the player
            // touches the grid.
            onClickGoupServer(currTuiJianServerGroup);
            for (int i = 0; i < groupNum; i++)
            {
                int serverStar = i * serverGroupCount + 1;
                int serverEnd = serverStar + serverGroupCount - 1;
                // 判定是否超标
                if (serverEnd > serverInfos.Count)
                {
                    serverEnd = serverInfos.Count;
                }
                cloneBigServerNone(serverStar, string.Format("{0}-{1}{2}", serverStar, serverEnd, "Server"));
            }
        }
        // With fewer than five groups the scroll view is turned off so the short grid can't be
        // dragged.
        if (groupServerGrid.GetChildList().Count < 5)
        {
            groupServerGrid.transform.parent.GetComponent<UIScrollView>().enabled = false;
        }
        else
        {
            groupServerGrid.transform.parent.GetComponent<UIScrollView>().enabled = true;
        }
        groupServerGrid.Reposition();
    }
    void initServerList(Action _success, Action _fail)
    {
        // A non-empty cache skips the network and reports success at once, so repeated opens reuse
        // the first list.
        if (serverInfos.Count != 0)
        {
            if (_success != null)
            {
                _success();
            }
            return;
        }
        HKServerInfoManager.GetInstance().LoadServerInfo((List<HKServerInfo> list) =>
        {
            // A null or empty reply counts as failure: the select window is hidden, a tip is shown
            // and the fail callback runs.
            if (list == null || list.Count <= 0)
            {
                selectServerWindow.SetActive(false);
                HKMsgTipsTools.GetInstance().sendRoleMsg("Temporary unable to view Server list, please try later.", false);
                if (_fail != null)
                {
                    _fail();
                }
                return;
            }
            else
            {
                // Rechecked inside the callback so that when two loads overlap, only the first
                // reply is stored and the group grid is built once.
                if (serverInfos.Count == 0)
                {
                    serverInfos = list;
                    serverInfos.Sort();
                    InitGroupServerList();
                }
                if (_success != null)
                {
                    _success();
                }
                return;
            }
        }, () =>
        {
            if (_fail != null)
            {
                _fail();
            }
            return;
        }
        );
    }

    /// <summary>
    /// Precondition: serverInfos is non-empty, since both branches read its last element. A saved
    /// server id that is not found in the list falls back to that last element.
    /// </summary>
    public void InitGroupServerList()
    {
        if (!PlayerPrefs.HasKey("LastSelectServer"))
        {
            setLastSelectServer(serverInfos[serverInfos.Count - 1]);
        }
        else
        {
            int serverId = PlayerPrefs.GetInt("LastSelectServer");
            HKServerInfo sInfo = serverInfos[serverInfos.Count - 1];
            foreach (var item in serverInfos)
            {
                if (item.id == serverId)
                {
                    sInfo = item;
                    break;
                }
            }
            if (sInfo != null)
            {
                setLastSelectServer(sInfo);
            }
        }
        // 初始化区服列表
        initGroupServerList();
    }

    /// <summary>
    /// Instantiates a group item under the grid. Its GameObject name holds the first 1-based
    /// position of the group, which onClickGoupServer reads back as the group start.
    /// </summary>
    GameObject cloneBigServerNone(int serverid, string name)
    {
        GameObject cloneItem = NGUITools.AddChild(groupServerGrid.gameObject, groupServerNoneClone);
        cloneItem.SetActive(true);
        cloneItem.name = serverid + string.Empty;
        HKSelectGroupServerItem cloneItemScript = cloneItem.GetComponent<HKSelectGroupServerItem>();
        cloneItemScript.SetData(serverid, name);
        UIEventListener.Get(cloneItem).onClick = onClickGoupServer;
        return cloneItem;
    }

    // 点击区组grid时的回调
    void onClickGoupServer(GameObject obj)
    {
        HKDebug.Log(string.Format("Click Group Server !!!"), "g", "HKDEBUG");
        if (serverList.Length == 0)
        {
            return;
        }
        HKSelectGroupServerItem itemScript = obj.GetComponent<HKSelectGroupServerItem>();
        if (null == itemScript)
        {
            return;
        }
        // Clicking the already selected group does nothing, so the slots are not refilled.
        if (currGroupServerItem == itemScript)
        {
            return;
        }
        if (null != currGroupServerItem)
        {
            currGroupServerItem.SetServerNameLabel(false);
        }
        currGroupServerItem = itemScript;
        spriteGroupSelectd.transform.parent = obj.transform;
        spriteGroupSelectd.transform.localPosition = new Vector3(0, -45, 0);
        currGroupServerItem.SetServerNameLabel(true);
        bool showNewServer = currTuiJianServerGroup == obj;

        HKDebug.Log("点击列表" + obj.name, "g", "HKDEBUG");
        HKDebug.Log("如果在这附近崩了，请把AOT填写上:nrgctx-trampolines=8096,nimt-trampolines=8096,ntrampolines=4048", "g", "HKDEBUG");

        // The group start comes from the item's name, and the end is clamped to the list size.
        int serverStar = Convert.ToInt32(obj.name);
        int serverEnd = serverStar + serverGroupCount - 1;
        if (serverEnd > serverInfos.Count)
        {
            serverEnd = serverInfos.Count;
        }
        int listPos = 0;
        // 先重置
        for (int i = 0; i < serverList.Length; i++)
        {
            // 判定服务器是否越下限
            if (serverEnd - i >= serverStar)
            {
                int j = (serverEnd - i);
                int currServerId = j + listPos;
                HKSelectServerItem server = serverList[i];
                server.gameObject.name = currServerId + string.Empty;
                server.gameObject.SetActive(true);
                HKServerInfo hkServer = serverInfos[currServerId - 1];
                server.SetData(currServerId, hkServer.name, GetSpriteNameByState(hkServer.state), hkServer);
                // Reference comparison; when the selected server is in this group, the selection
                // frame is moved onto its slot.
                if (_currSelectHkServerInfo == hkServer)
                {
                    spriteItemSelected.transform.parent = server.transform;
                    spriteItemSelected.transform.localPosition = new Vector3(-40, 0, 0);
                }
            }
            else
            {
                serverList[i].gameObject.SetActive(false);
            }
        }
        HKDebug.Log("Loginwindow init...", "g", "HKDEBUG");
    }
    public void OnClickServer(GameObject gameobj)
    {
        // The slot name is the 1-based position set in onClickGoupServer, so pos - 1 indexes
        // serverInfos.
        int pos = Convert.ToInt32(gameobj.name);
        setLastSelectServer(serverInfos[pos - 1]);
        selectServerWindow.gameObject.SetActive(false);
        if (loginServerWindow != null)
        {
            UpdateLoginButton();
        }
    }

    public void closeSelectServerWindow(GameObject go)
    {
        selectServerWindow.gameObject.SetActive(false);

        if (loginServerWindow != null)
        {
            UpdateLoginButton();
        }
    }

    /// <summary>
    /// Unlike onClickGoupServer, this matches the selection by server id among active, filled
    /// slots. It falls back to slot 0 when nothing matches, so the frame always has a parent.
    /// </summary>
    void SetSelectedServerItem()
    {
        HKSelectServerItem serverItem;
        HKSelectServerItem currItem = null;
        for (int i = 0; i < serverList.Length; i++)
        {
            serverItem = serverList[i];
            if (!serverItem.gameObject.activeInHierarchy)
            {
                continue;                                       // 1.没激活直接跳过
            }
            if (serverItem.currServerInfo == null)
            {
                continue;                                       // 2.没被赋值，直接跳过
            }
            // Reads _currSelectHkServerInfo.id, so a server must already be selected, as
            // InitGroupServerList does after a successful load.
            if (_currSelectHkServerInfo.id == serverItem.currServerInfo.id)
            {
                currItem = serverItem;                          // 3.赋值边框
                break;
            }
        }
        if (currItem == null)
        {
            currItem = serverList[0];
        }
        spriteItemSelected.transform.parent = currItem.transform;
        spriteItemSelected.transform.localPosition = new Vector3(-40, 0, 0);
    }

    /// <summary>
    /// Selects a server, saves its id under "LastSelectServer" for the next launch, and updates the
    /// name and state labels on the normal, server-list and SDK panels. It also sets
    /// HKApplicationEvent.GameServerId.
    /// </summary>
    public void setLastSelectServer(HKServerInfo hkServer)
    {
        _currSelectHkServerInfo = hkServer;
        PlayerPrefs.SetInt("LastSelectServer", hkServer.id);
        LastSelectServerName.text = hkServer.name;                                                                       // 普通登陆
        window_LastSelectServerName.text = hkServer.name;                                                                   // 服务器列表里的设置上次服务器
        window_LastSelectServerState.spriteName = GetSpriteNameByState(hkServer.state);
        // Places the state sprite 45 units to the right of the name label's current width, so it
        // follows names of any length.
        window_LastSelectServerState.transform.localPosition = new Vector3(window_LastSelectServerName.width + 45,
            window_LastSelectServerState.transform.localPosition.y, 0);

        sdlLogin_LastSelectServerName.text = hkServer.name;                                                                 // SDK登陆(显示的上次登陆的服务器)
        sdlLogin_LastSelectServerState.spriteName = GetSpriteNameByState(hkServer.state);
        HKApplicationEvent.GameServerId = hkServer.id;                                                                      // 确保本地的东西 
    }
    /// <summary>
    /// Maps a server state to the sprite shown beside its name; 103 and every unlisted state share
    /// the same sprite.
    /// </summary>
    string GetSpriteNameByState(int state)
    {
        switch (state)
        {
            case 2:
                return "UI_Login_H";
            case 101:
                return "UI_Login_B";
            case 102:
                return "UI_Login_C";
            case 103:
                return "UI_Login_G";
            default:
                return "UI_Login_G";
        }
    }

    public void SetUpdateInfo(string _text)
    {
        if (updateLabel != null)
        {
            updateLabel.text = _text;
        }
    }

    //version文字永远在最上边
    void SetVersionParent(GameObject go)
    {
        versionObj.parent = go.transform;
    }

    public void CloseUpdateWindow(GameObject go)
    {
        // OnEnable shows the update window and hides the login panel; closing it hands control
        // back to UpdateLoginButton to show the right panel.
        if (updateWindow != null)
        {
            updateWindow.SetActive(false);
        }

        if (loginServerWindow != null)
        {
            UpdateLoginButton();
        }
    }

    ///////////////登录游戏
    public void onLoinGame()
    {
        // Ignores clicks while an attempt is pending; Update clears the flag after the connection
        // result arrives.
        if (isLoginIng)
        {
            return;
        }
        //播放声
        HKAudioCommon.playSelected();
        if (uiInputs[0].value.Equals(string.Empty))
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("Please fill in ID", false);
            return;
        }
        if (uiInputs[1].value.Equals(string.Empty))
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("Please fill in password", false);
            return;
        }
        if (_currSelectHkServerInfo == null)
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("Please select server", false);
            return;
        }
        // A non-zero whiteManNo lets the player past the state-2 check below.
        var isWhiteman = HKResCheckManager.whiteManNo != 0 ? true : false;
        // 判定服务器状态
        if (_currSelectHkServerInfo.state == 2 && !isWhiteman)
        {
            HKMsgTipsTools.GetInstance().sendRoleMsg("Server under maintainence", false);
            return;
        }
        isLoginIng = true;
        HKWaittingWindowTools.GetInstance().openWaittingWindow("Entering");
        // Only the user name is kept for next time; any stored password is removed, so OnEnable
        // has nothing to restore into the password field.
        PlayerPrefs.SetString("LastUsername", uiInputs[0].value);
        PlayerPrefs.DeleteKey("LastPassword");
        HKDebug.LogOrange("输入的帐号是:" + uiInputs[0].value, "HKDEBUG");
        HKMsgCodeDefine.GAME_IP = _currSelectHkServerInfo.ip;
        HKMsgCodeDefine.GAME_PORT = _currSelectHkServerInfo.port;
        loginStartTime = Time.time;
        HKAudio.Play("Sound_UI_Fx_LoginButton", 1f);
        // Tells Update to send the typed account ID rather than the SDK user id.
        isSdkLogin = false;
        login();
    }

    /// <summary>
    /// IsHasNewVersionStr is split on '$', and its second part on '#': field 0 is the dialog text,
    /// field 1 is a flag, and an optional field 2 is the store address. The flag "true" shows a
    /// blocking dialog and maction never runs; any other flag value runs maction. An empty string
    /// only logs, so maction does not run either.
    /// </summary>
    void NewVersionCheack(Action maction)
    {
        if (!string.IsNullOrEmpty(HKResCheckManager.IsHasNewVersionStr))
        {
            string[] strArry = HKResCheckManager.IsHasNewVersionStr.Split('$');
            string[] netarrytips = strArry[1].Split('#');
            if (netarrytips[1] == "true")
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow((object i) =>
                {
                    // The store page opens only on the App Store channel and only when the third
                    // field is present.
                    if (HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().ChannelName.Equals(HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().AppstoreChannelStr))
                    {
                        if (netarrytips.Length == 3)
                        {
                            HKDebug.Log("将要跳转到苹果资源的资源地址是:" + netarrytips[2], "g", "HKDEBUG");
                            HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().Go2AppPageInAppStore(netarrytips[2]);
                        }
                    }
                }, netarrytips[0], null);
            }
            else
            {
                maction();
            }
        }
        else
        {
            HKDebug.Log("出问题了，HKResCheckManager.GetInstance().IsHasNewVersionStr 为空", "g", "HKDEBUG");
        }
    }
    public void onSDKLoginBtnClicked()
    {
        NewVersionCheack(() =>
        {
            if (_currSelectHkServerInfo == null)
            {
                HKMsgTipsTools.GetInstance().sendRoleMsg("Please select server", false);
                return;
            }
            var isWhiteman = HKResCheckManager.whiteManNo != 0 ? true : false;
            if (_currSelectHkServerInfo.state == 2 && !isWhiteman)
            {
                HKMsgTipsTools.GetInstance().sendRoleMsg("Server under maintainence", false);
                return;
            }
            // The check sits after the server checks, so a blocked server still shows its tip
            // during the cool-down.
            if (!m_canClickLoginButton)
            {
                return;
            }
            m_canClickLoginButton = false;
            // Re-enables the button after one second, which debounces repeated SDK login requests.
            HKToolsUtil.GetInstance().DelayExecute(1f, () =>
            {
                m_canClickLoginButton = true;
            }
            );
            HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().LoginSDK();
        }
        );
    }

    public void onSDKCancelBtnClicked()
    {
        // Switches the SDK account, then runs the same version and server checks and starts a
        // fresh SDK login.
        HKSingletonMonoBehaviour<HKAndroidSDK_GALRINEX>.GetInstance().SwitchAccount();
        onSDKLoginBtnClicked();
    }

    public void openSelectServerWindow()
    {
        // Also blocked before OnOpen and during the one-second SDK cool-down.
        if (!m_canClickLoginButton)
        {
            return;
        }
        HKWaittingWindowTools.GetInstance().openWaittingWindow("Loading Server List...");
        // The waiting window is closed on both outcomes. On success the selection frame is placed
        // only after the window is active, because SetSelectedServerItem skips inactive slots.
        initServerList(
            () =>
            {
                HKWaittingWindowTools.GetInstance().closeWaittingWindow();
                selectServerWindow.gameObject.SetActive(true);
                SetSelectedServerItem();
                UpdateLoginButton();
                return;
            },
            () =>
            {
                HKWaittingWindowTools.GetInstance().closeWaittingWindow();
                return;
            }
            );
    }
    /// <summary>
    /// 真正的sdk登录获取
    /// </summary>
    /// <param name="userID"></param>
    public void onSDKLoginGame(string userID)
    {
        if(isLoginIng)
        {
            Debug.Log("正在登录中......");
            return;
        }
        // Stored for Update, which sends it as the account once the socket connects.
        userIDGet = userID;
        HKAudioCommon.playSelected();
        isLoginIng = true;
        HKWaittingWindowTools.GetInstance().openWaittingWindow("Entering Game...");
        HKMsgCodeDefine.GAME_IP = _currSelectHkServerInfo.ip;
        HKMsgCodeDefine.GAME_PORT = _currSelectHkServerInfo.port;
        loginStartTime = Time.time;
        HKAudio.Play("Sound_UI_Fx_LoginButton", 1f);
        isSdkLogin = true;
        login();
    }

    /// <summary>
    /// ConnectServer returns a status code synchronously. Update treats 0 as connected, and the
    /// flag hands the result to it for the next frame.
    /// </summary>
    public void login()
    {
        netstate = HKNetManager.GetInstance().ConnectServer(HKMsgCodeDefine.GAME_IP, HKMsgCodeDefine.GAME_PORT);
        netCallBackOver = true;
    }
    bool isSdkLogin = false;
    void Update()
    {
        // The flag is cleared first, so each connection result is handled only once.
        if (netCallBackOver)
        {
            netCallBackOver = false;
            if (netstate == 0)
            {
                bool isDebug = HKDebug.IsDebug;
                // Debug output is forced on just for the timing line, and the previous setting is
                // restored right after.
                HKDebug.IsDebug = true;
                HKDebug.Log("Scoket耗时" + (Time.time - loginStartTime) + "秒", "g", "HKDEBUG");
                string account;
                if (isSdkLogin)
                {
                    account = userIDGet;
                }else
                {
                    account = uiInputs[0].value;
                }
                // The password field is sent in both modes. isLoginIng is cleared as soon as the
                // request is sent, and the waiting window stays open on this path.
                HKRequestManager.getInstance().reqLoginAccount(account, uiInputs[1].value);
                HKDebug.IsDebug = isDebug;
                isLoginIng = false;
            }
            else
            {
                // On a failed connection an error dialog is shown, the waiting window closes and
                // the login button works again.
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow(null, HKI18NDefine.Translate_77, null);
                isLoginIng = false;
                HKWaittingWindowTools.GetInstance().closeWaittingWindow();
            }
        }
    }

    void OnEnable()
    {
        // Exactly two inputs are required, because both login paths and the saved-credential
        // restore use indices 0 and 1.
        if (uiInputs == null || uiInputs.Length != 2)
        {
            HKDebug.LogOrange("界面配置错误，把帐号密码框拖到这里.", "HKDEBUG");
            return;
        }
        if (PlayerPrefs.HasKey("LastUsername"))
        {
            uiInputs[0].value = PlayerPrefs.GetString("LastUsername");
        }
        if (PlayerPrefs.HasKey("LastPassword"))
        {
            uiInputs[1].value = PlayerPrefs.GetString("LastPassword");
        }
        if (updateWindow != null)
        {
            // Moves the version label under the update window so it shows above that panel. The
            // login panel stays hidden until CloseUpdateWindow runs.
            SetVersionParent(updateWindow);
            updateWindow.SetActive(true);//设置版本更新

            loginServerWindow.SetActive(false);
        }
        if (updateLabel != null)
        {
            ShowUpdateLableContent();
        }
        //通知适应屏幕大小
        HKEventSystem.getInstance().broadcastEvent(1036, true);
    }

    //显示更新的公告
    private void ShowUpdateLableContent()
    {
        // Builds the notice URL from the notice base plus "?key=" and the asset config version.
        StringBuilder costUrlBuilder = new StringBuilder(GamePaths.sytelixResGMServerNoticeReturn);
        costUrlBuilder.Append("?key=");
        costUrlBuilder.Append(AssetServerConfig.AssetServerConfigVersion);
        HTTPRequest fileListRequest = new HTTPRequest(new Uri(costUrlBuilder.ToString()), (req, resp) =>
        {
            bool stateFlag = false;
            stateFlag = HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().CheackBestHttpState(req, resp);
            // When the response check fails, the text bundled at Resources "HKAsset/UpdateLog" is
            // shown instead.
            if (stateFlag == false)
            {
                //加载本地的公告
                if (updateLabel != null)
                {
                    var textContent = Resources.Load<TextAsset>("HKAsset/UpdateLog");
                    updateLabel.text = textContent.text;
                }
                return;
            }
            if (!string.IsNullOrEmpty(resp.DataAsText))
            {
                // Turns "&nbsp;" into spaces and literal backslash-n pairs into real line breaks.
                // The version label is filled only when a remote notice arrives.
                var result = resp.DataAsText.Replace("&nbsp;", " ");
                result = result.Replace(@"\n", "\n");
                if (updateLabel != null)
                {
                    updateLabel.text = result;
                    if (versionLabel)
                    {
                        versionLabel.text = AssetServerConfig.ClientVersion;
                    }
                }
            }
            else
            {
                HKDebug.Log("网络公告内容为空", "g", "HKDEBUG");
            }
        });
        // Caching is turned off, so every enable fetches the notice again.
        fileListRequest.DisableCache = true;
        fileListRequest.Send();
    }
    /// <summary>
    /// Gate for the select-server and SDK login buttons; set true in OnOpen and briefly false after
    /// an SDK login click.
    /// </summary>
    private bool m_canClickLoginButton;

    public void OnSDKLoinGame()
    {
        HKDebug.Log("点击sdk登录按钮", "g", "HKDEBUG");
    }

    static Action bur;
}
