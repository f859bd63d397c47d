/*
 * Runs the startup resource update for every ResKind folder under the local path and reports
 * progress through a caller-supplied callback. StartResCheck checks a version marker first, then
 * chains three requests: a whitelist number, the server type, and a net-check text whose '#'
 * fields can force a quit dialog. Otherwise each kind's compressed version list is fetched in enum
 * order and compared with the local list to fill downloadList. The queue is downloaded one head
 * item at a time to ".szw" files, which are unpacked and indexed into
 * HKResLoad.assetContentItemDic. The steps share downloadList, the progress dictionaries and
 * assetBundleCompressDataDic, so InitRootPath must run before any version-file download.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Text;
using System.IO;
using UnityEngine;
using cn.sharerec.reporttools;
using LitJson;
using Utilities.Encoders;
using UnityEngine.UI;
using BestHTTP;

public class HKResCheckManager : HKSingletonMonoBehaviour<HKResCheckManager> {
    /// <summary>
    /// Raw net-check response text, kept as-is by DownLoadAssetByHttp for other code to read.
    /// </summary>
    public static string IsHasNewVersionStr = string.Empty;
    /// <summary>
    /// Local copy of the last net-check text; CompareVersionFile compares the next server copy
    /// against it to decide which kind folders to wipe.
    /// </summary>
    public static string downloadResVerswionFileName = "NetCheck.txt";
    /// <summary>
    /// Log of finished downloads, appended to the local path: each entry is the item's JSON
    /// followed by '~'. Written after each bundle download and read by ReadyDownListCompare so a
    /// later run can reuse a ".szw" already on disk.
    /// </summary>
    public static string NetCheckDownListName = "/NetCheckDownList.txt";
    public static string NetCheckTheardDownListName = "/NetChecTheardkDownList.txt";
    /// <summary>
    /// Seconds. timeout caps each bundle download request; connecttime is the connect limit
    /// everywhere and also the whole-request limit in HKBestHTTPExecFun.
    /// </summary>
    public static int timeout = 5;
    public static int connecttime = 15;

    /// <summary>
    /// Name of each kind's version list, both at the kind folder root and under its Temp folder.
    /// </summary>
    public static string versionFileName = "HKVersion.assetBundle";
    /// <summary>
    /// Server-side suffix; a bundle URL is
    /// downAssetBundleLoadRootPath/kind/bundleName.assetBundle.compress.
    /// </summary>
    public static string downloadSuffix = "assetBundle.compress";
    /// <summary>
    /// Suffix of the unpacked bundle on disk; the downloaded file gets an extra ".szw" until
    /// DecompressAllAssetBundle unpacks it.
    /// </summary>
    public static string outputLocalPathSuffix = "assetBundle";
    public Dictionary<ResKind, string> localPaths = new Dictionary<ResKind, string>();
    public Dictionary<ResKind, string> serverResPath = new Dictionary<ResKind, string>();
    /// <summary>
    /// Queue of items still to fetch: CompareRes appends to it, filters remove from it, and the
    /// downloader always takes and removes index 0.
    /// </summary>
    public List<HKAssetContentItem> downloadList = new List<HKAssetContentItem>();
    public List<ResKind> versionDownloadList = new List<ResKind>();
    /// <summary>
    /// One entry per distinct MD5 queued at download start, so its Count is the total used as the
    /// progress denominator and the finish test.
    /// </summary>
    public Dictionary<string, int> tempeDownloadPrgressDic = new Dictionary<string, int>();
    /// <summary>
    /// MD5 to size for bundles already written to disk; when its Count reaches the progress
    /// dictionary's Count, decompression starts.
    /// </summary>
    public Dictionary<string, int> abDownloadSuccessDic = new Dictionary<string, int>();
    public Dictionary<string, int> abDownloadFailDic = new Dictionary<string, int>();
    public Dictionary<ResKind, bool> resKindVersionFileDownloadResult = new Dictionary<ResKind, bool>();
    public ResCheckStateHandle resheckStateEvent;
    /// <summary>
    /// Maps the final local bundle path to the item whose ".szw" is waiting to be unpacked;
    /// DecompressAllAssetBundle walks this map.
    /// </summary>
    public Dictionary<string, HKAssetContentItem> assetBundleCompressDataDic = new Dictionary<string, HKAssetContentItem>();
    /// <summary>
    /// Static MD5-to-item map filled during rebuild; the first item seen for an MD5 is kept.
    /// </summary>
    public static Dictionary<string, HKAssetContentItem> assetBundleDic = new Dictionary<string, HKAssetContentItem>();
    public long downloadAllSize = 0;
    public long currentDownloadSize = 0;
    /// <summary>
    /// Second '#' field of the server-type reply, forced to 0 in the Unity editor.
    /// </summary>
    public static int netLoginType = 0;
    public static bool IsUseInterConfig = false;
    /// <summary>
    /// Guards InitRootPath, whose Dictionary.Add calls would throw on a second run with the same
    /// keys.
    /// </summary>
    private bool IsInitPath = false;
    /// <summary>
    /// True while the bad-network dialog is open, so a later successful download closes it.
    /// </summary>
    private bool mDialogWindowIsShow = false;
    private static int whitemanNo;
    /// <summary>
    /// Wraps the static field only to log every read and write; UserValidate sets it from the
    /// server, to 1 when AssetServerConfig.isSetWhiteMan is on, or to 0 on request failure.
    /// </summary>
    public static int whiteManNo
    {
        get
        {
            HKDebug.Log("白名单读取状态" + whitemanNo, "g", "HKDEBUG");
            return whitemanNo;
        }
        set
        {
            whitemanNo = value;
            HKDebug.Log("白名单写入状态" + whitemanNo, "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// Progress callback: stage, a fraction from 0 to 1 (each step here pushes a fixed value such
    /// as 0.1 or 0.4), and a display message.
    /// </summary>
    public delegate void ResCheckStateHandle(ResCheckStage _updateType, float _progress, string _info);
    public delegate void DownloadAndDecompressFinshHandle();
    /// <summary>
    /// Entry point. A null argument keeps the callback from an earlier call, so a retry can pass
    /// null.
    /// </summary>
    public void StartResCheck(ResCheckStateHandle _resCheckStateEvent)
    {
        if (_resCheckStateEvent != null)
        {
            this.resheckStateEvent = _resCheckStateEvent;
        }
        HTTPManager.OnQuit ();
        // Runs synchronously so bundles unpacked under an older config version are deleted before
        // any comparison reads the kind folders.
        this.VersionValidate();
        // UserValidate calls GetServerTypeByInternet with ServerTypeBack and then calls
        // ServerTypeBack itself. GetServerTypeByInternet never invokes its argument, so
        // ServerTypeBack does not wait for the server-type reply.
        UserValidate(new Action<Action>(GetServerTypeByInternet), ServerTypeBack);
    }

    /// <summary>
    /// IsUseInterConfig becomes true only when the body is exactly "true". _action runs on both
    /// success and failure, so the caller's chain always continues.
    /// </summary>
    private void SetInterConfig(Action _action)
    {
        this.HKBestHTTPExecFun(GamePaths.downloadConfigUrl, delegate(HTTPRequest req, HTTPResponse resp)
        {
            if (!string.IsNullOrEmpty(resp.DataAsText))
            {
                if (resp.DataAsText == "true")
                {
                    IsUseInterConfig = true;
                }

            }
            else
            {
                HKDebug.Log("ServerType get content null url is " + GamePaths.downloadConfigUrl, "g", "HKDEBUG");
            }
            _action();
        }, (HTTPRequest req, HTTPResponse resp) =>
        {
            HKDebug.Log("ServerType get url  null url is " + GamePaths.downloadConfigUrl, "g", "HKDEBUG");
            _action();
        });
    }

    /// <summary>
    /// A body such as "abc#2" sets ServerTypeStr to "abc" and netLoginType to 2, or 0 in the
    /// editor. A body without '#' only sets ServerTypeStr and leaves netLoginType unchanged. A
    /// failed request shows the no-network tips instead.
    /// </summary>
    private void GetServerTypeByInternet(Action _action)
    {
        this.HKBestHTTPExecFun(GamePaths.downloadServerType, delegate(HTTPRequest req, HTTPResponse resp)
        {
            if (!string.IsNullOrEmpty(resp.DataAsText))
            {
                if (resp.DataAsText.Contains("#"))
                {
                    string[] strarry = resp.DataAsText.Split('#');
                    HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().ServerTypeStr = strarry[0];
                    // int.Parse requires the second field to be a plain integer; any text after a
                    // second '#' is ignored.
                    netLoginType = int.Parse(strarry[1]);

                    if (Application.platform == RuntimePlatform.WindowsEditor || Application.platform == RuntimePlatform.OSXEditor)
                    {
                        netLoginType = 0;
                    }
                }
                else
                {
                    HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().ServerTypeStr = resp.DataAsText;
                }

            }

        }, (HTTPRequest req, HTTPResponse resp) =>
        {
            HKDebug.Log("ServerType get null url is " + GamePaths.downloadServerType, "g", "HKDEBUG");
            HKSingletonMonoBehaviour<HKDefaultScene_ResCheck>.GetInstance().ShowNoNetTips();
        });
    }

    /// <summary>
    /// Only the existence of the marker file matters; its content is never read here.
    /// </summary>
    private bool IsOpenDownloadScene()
    {
        bool isOpenDownload = false;
        string mPath = HKFileHelper.GetLocalPath() + "/IsOpenDownloadScene.szw";
        if (File.Exists(mPath))
        {
            isOpenDownload = true;
        }
        return isOpenDownload;
    }

    /// <summary>
    /// When deferred scene download is enabled and the scene marker does not exist yet, strips
    /// every Scenes item from the queue and records whether any were found. bool.ToString yields
    /// "True" or "False", so the file holds "hassceneTrue" or "hassceneFalse", which
    /// SceneAssetBundleDownloadValidate compares against.
    /// </summary>
    public void DownLoadListCheack()
    {
        if (AssetServerConfig.isOpenNineDownload && !IsOpenDownloadScene())
        {
            bool hasScene = false;
            // Walks backward so each removal only shifts indices that were already checked.
            for (int i = HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().downloadList.Count - 1; i >= 0; i--)
            {
                if (HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().downloadList[i].kind == ResKind.Scenes)
                {
                    hasScene = true;
                    HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().downloadList.Remove(HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().downloadList[i]);
                }
            }
            WriteSceneAssetBundleDownloadValidate("/SceneAssetBundleDownloadValidate.szw", "hasscene" + hasScene);
        }

    }

    /// <summary>
    /// Reads the record written by DownLoadListCheack. If scenes were held back, it blocks and
    /// closes JoyPanel and offers a one-button dialog. The button writes the scene marker and
    /// re-runs the resource check scene, so the next pass keeps Scenes in the queue. With no
    /// deferred scenes it writes the marker at once and broadcasts event 1089 with true.
    /// </summary>
    public void SceneAssetBundleDownloadValidate()
    {
        if (AssetServerConfig.isOpenNineDownload)
        {
            string mPath = HKFileHelper.GetLocalPath() + "/SceneAssetBundleDownloadValidate.szw";
            if (File.Exists(mPath))
            {
                if (ReadStartVersionFileByIO(mPath) == "hassceneTrue")
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
                    HKToolsUtil.WeltevelStageEvent("Download-MainCity-Start");
                    HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow((i) =>
                    {
                        WriteSceneAssetBundleDownloadValidate("/IsOpenDownloadScene.szw", "opendownloadscene");
                        HKToolsUtil.WeltevelStageEvent("Download_MainCity_Process");
                        HKSingletonMonoBehaviour<HKDefaultScene_ResCheck>.GetInstance().Init();
                    }, "Congratulation,you may update a new stage now！", null);
                }
                else
                {
                    WriteSceneAssetBundleDownloadValidate("/IsOpenDownloadScene.szw", "opendownloadscene");
                    HKEventSystem.getInstance().broadcastEvent(1089, true);
                }
            }
        }
    }

    /// <summary>
    /// Same as the parameterless overload, but starts the scene download without a dialog. On
    /// Android or the Windows editor it also requests the download activity reward. The force
    /// argument is not read.
    /// </summary>
    public void SceneAssetBundleDownloadValidate(bool force)
    {
        if (AssetServerConfig.isOpenNineDownload)
        {
            string mPath = HKFileHelper.GetLocalPath() + "/SceneAssetBundleDownloadValidate.szw";
            if (File.Exists(mPath))
            {
                if (ReadStartVersionFileByIO(mPath) == "hassceneTrue")
                {
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().AddBanWindow(HKUIDefine.WindowType.JoyPanel);
                    HKSingletonMonoBehaviour<HKUIManager>.GetInstance().CloseWindow(HKUIDefine.WindowType.JoyPanel, true);
                    HKToolsUtil.WeltevelStageEvent("Download-MainCity-Start");
                    if ((Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor))
                    {
                        HKRequestManager.getInstance().ReqGetActivityReward(EAPActivityType.acReq_download_maincity);
                    }
                    WriteSceneAssetBundleDownloadValidate("/IsOpenDownloadScene.szw", "opendownloadscene");
                    HKToolsUtil.WeltevelStageEvent("Download_MainCity_Process");
                    HKSingletonMonoBehaviour<HKDefaultScene_ResCheck>.GetInstance().Init();

                }
                else
                {
                    WriteSceneAssetBundleDownloadValidate("/IsOpenDownloadScene.szw", "opendownloadscene");
                    HKEventSystem.getInstance().broadcastEvent(1089, true);
                }
            }
        }
    }

    /// <summary>
    /// Requests the main-city download reward on Android or the Windows editor, but only once the
    /// scene marker file exists.
    /// </summary>
    public void DownloadSendAdvance()
    {
        if (AssetServerConfig.isOpenNineDownload)
        {
            string mPath = HKFileHelper.GetLocalPath() + "/IsOpenDownloadScene.szw";
            if (File.Exists(mPath))
            {
                if ((Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.WindowsEditor))
                {
                    HKRequestManager.getInstance().ReqGetActivityReward(EAPActivityType.acReq_download_maincity);
                }

            }
        }

    }

    /// <summary>
    /// Returns true when the scene marker file exists. This is the same test as
    /// IsOpenDownloadScene, exposed publicly.
    /// </summary>
    public bool IsSceneDownloadSuck()
    {
        bool isOpenDownload = false;
        string mPath = HKFileHelper.GetLocalPath() + "/IsOpenDownloadScene.szw";
        if (File.Exists(mPath))
        {
            isOpenDownload = true;
        }
        return isOpenDownload;
    }

    /// <summary>
    /// Writes statestr to a file relative to the local path, replacing any earlier content. The
    /// markers written here are ASCII, so Encoding.Default here and UTF8 in
    /// ReadStartVersionFileByIO read them back unchanged.
    /// </summary>
    public void WriteSceneAssetBundleDownloadValidate(string path, string statestr)
    {
        string versionPath = HKFileHelper.GetLocalPath() + path;
        if (!File.Exists(versionPath))
        {
            using (FileStream fs = File.Create(versionPath))
            {
            }
        }
        //写入新的数据document
        string val = statestr;
        byte[] newb = System.Text.Encoding.Default.GetBytes(val);
        File.WriteAllBytes(versionPath, newb);
    }

    /// <summary>
    /// Keeps DesCompressBySelf.szw equal to AssetServerConfigVersion. If the file holds another
    /// value, every kind folder is emptied first and then the new value is stored. On first run the
    /// value is just stored and nothing is deleted. Progress 0.1 is pushed in every case.
    /// </summary>
    public void VersionValidate()
    {
        string versionPath = HKFileHelper.GetLocalPath() + "/DesCompressBySelf.szw";
        if (File.Exists(versionPath))
        {
            // Exact string comparison, so any difference, including whitespace, counts as a new
            // version.
            if (ReadStartVersionFileByIO(versionPath) != AssetServerConfig.AssetServerConfigVersion)
            {
                //版本变了, 旧版本解压的资源包作废
                DeleteOldAssetBundleDirectory();
                string val = AssetServerConfig.AssetServerConfigVersion;
                byte[] newb = System.Text.Encoding.Default.GetBytes(val);
                File.WriteAllBytes(versionPath, newb);
            }
        }
        else
        {
            string val = AssetServerConfig.AssetServerConfigVersion;
            byte[] newb = System.Text.Encoding.Default.GetBytes(val);
            File.WriteAllBytes(versionPath, newb);
        }

        this.PushState(ResCheckStage.VersionValidate, 0.1f, "Version verification…");
    }

    /// <summary>
    /// 读取version.szw中的内容
    /// </summary>
    /// <param name="mVersionPath"></param>
    /// <returns></returns>
    private string ReadStartVersionFileByIO(string mVersionPath)
    {
        using (FileStream fs = new FileStream(mVersionPath, FileMode.Open))
        {
            StringBuilder strBuilder = new StringBuilder();
            byte[] bytes = new byte[fs.Length];
            UTF8Encoding uft8 = new UTF8Encoding(true);
            while (fs.Read(bytes, 0, bytes.Length) > 0)
            {
                strBuilder.Append(uft8.GetString(bytes));

            }
            //关闭输出流
            fs.Close();
            return strBuilder.ToString();
        }
    }

    /// <summary>
    /// 删除旧的资源包
    /// </summary>
    private void DeleteOldAssetBundleDirectory()
    {
        //资源包路径
        List<ResKind> versionDownloadList = new List<ResKind>();
        foreach (ResKind _kind in Enum.GetValues(typeof(ResKind)))
        {
            versionDownloadList.Add(_kind);
        }


        for (int i = 0; i < versionDownloadList.Count; i++)
        {
            if (!Directory.Exists(HKFileHelper.GetLocalPath() + "/" + versionDownloadList[i].ToString()))
            {
                continue;
            }
            DirectoryInfo dir = new DirectoryInfo(HKFileHelper.GetLocalPath() + "/" + versionDownloadList[i].ToString());
            if (dir == null)
            {
                continue;
            }
            FileInfo[] files = dir.GetFiles();
            for (int j = 0; j < files.Length; j++)
            {
                files[j].Delete();
            }

            DirectoryInfo[] dis = dir.GetDirectories();
            for (int j = 0; j < dis.Length; j++)
            {
                dis[j].Delete(true);
            }
        }

    }
    /// <summary>
    /// Common request wrapper. The success callback runs only when CheackBestHttpState passes;
    /// every other outcome goes to _badAction. The cache is disabled so each check reads the
    /// server's current file.
    /// </summary>
    private void HKBestHTTPExecFun(string _path, Action<HTTPRequest, HTTPResponse> _action, Action<HTTPRequest, HTTPResponse> _badAction)
    {
        new HTTPRequest(new Uri(_path), (req, resp) =>
        {
            if (!HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().CheackBestHttpState(req, resp))
            {
                _badAction(req, resp);
                return;
            }
            _action(req, resp);
        })
        { Timeout = TimeSpan.FromSeconds(connecttime), ConnectTimeout = TimeSpan.FromSeconds(connecttime), DisableCache = true }.Send();
    }

    /// <summary>
    /// The server body is a '#'-separated list of model strings. If this device's model string is
    /// in the list, a dialog offers only quitting. Otherwise, and on request failure,
    /// ModelValidateBack continues. Progress 0.3 is pushed right after sending, before any reply.
    /// </summary>
    private void ModelValidate(Action ModelValidateBack)
    {
        HKBestHTTPExecFun(GamePaths.UnableModelsURL, delegate(HTTPRequest req, HTTPResponse resp)
        {
            // Split on an empty body gives one empty entry, which only matches an empty model
            // string.
            string[] arryerr = resp.DataAsText.Split('#');
            List<string> listerr = new List<string>(arryerr);

            if (listerr.Contains(HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().IOSSpecificModelsStr))
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow((i) =>
                {
                    Application.Quit();
                }, "This device is unable to support this game，please quit！", null);
                HKDebug.Log("机器设备性能不足以支撑游戏运行,游戏退出", "g", "HKDEBUG");
            }
            else
            {
                ModelValidateBack();
            }

        }, (HTTPRequest req, HTTPResponse resp) =>
        {
            ModelValidateBack();
        });

        this.PushState(ResCheckStage.ModelValidate, 0.3f, "Device verification…");
    }


    /// <summary>
    /// Requests GMServerRoot plus gmWhiteManInfo and stores the body as an integer whitelist
    /// number. Both the success and the failure branch run _action with ActionBack and then
    /// ActionBack directly, so the chain continues even without a network. Progress 0.2 is pushed
    /// before the reply arrives.
    /// </summary>
    private void UserValidate(Action<Action> _action, Action ActionBack)
    {
        StringBuilder dstr = new StringBuilder(AssetServerConfig.GMServerRoot);
        dstr = dstr.Append(AssetServerConfig.gmWhiteManInfo);
        StringExpand.Log(dstr.ToString());
        HKBestHTTPExecFun(dstr.ToString(), delegate(HTTPRequest req, HTTPResponse resp)
        {
            whiteManNo = int.Parse(resp.DataAsText);
            if (AssetServerConfig.isSetWhiteMan)
            {
                whiteManNo = 1;
            }

            _action(ActionBack);
            ActionBack();

        }, (HTTPRequest req, HTTPResponse resp) =>
        {
            whiteManNo = 0;
            _action(ActionBack);
            ActionBack();
        });
        this.PushState(ResCheckStage.ModelValidate, 0.2f, "User verification…");
    }

    /// <summary>
    /// Resets per-run download state, builds the per-kind paths once, then fetches the net-check
    /// text that decides between a forced update and a resource download.
    /// </summary>
    private void ServerTypeBack()
    {
        this.ClearDownLoadMemory();
        this.InitRootPath();

        this.PushState(ResCheckStage.Ready, 0.4f, "Ready to update and checking internet connection...");
        this.DownLoadAssetByHttp();
    }

    /// <summary>
    /// Resetting IsVersionDown lets the version-file completion run again on a repeated check.
    /// assetBundleCompressDataDic is kept, so bundles waiting to be unpacked from an earlier pass
    /// stay registered.
    /// </summary>
    private void ClearDownLoadMemory()
    {
        this.downloadList.Clear();
        this.currentDownloadSize = 0;
        this.tempeDownloadPrgressDic.Clear();
        this.abDownloadSuccessDic.Clear();
        this.IsVersionDown = false;
    }

    /// <summary>
    /// Sums downloadSize over the queue, skipping null entries; the result drives the storage check
    /// and the size shown to the user.
    /// </summary>
    private void GetDownloadSize()
    {
        downloadAllSize = 0;
        foreach (HKAssetContentItem item in downloadList)
        {
            if (item == null)
            {
                continue;
            }
            downloadAllSize += item.downloadSize;
        }
        HKDebug.Log("需要下载的总大小为 = " + downloadAllSize, "g", "HKDEBUG");
    }

    /// <summary>
    /// Shows 92% of the byte count, truncated to a whole number before choosing a unit. Example:
    /// 2,000,000 becomes 1,840,000, which is at least 1,048,576, so it shows 1,840,000 / 1,048,576
    /// = "1.75 M". 1000 becomes 920 and shows "920.00 Byte". Zero and negative values fall into the
    /// Byte branch.
    /// </summary>
    public static string CountSize(long Size)
    {

        string strSize = string.Empty;
        long tempSize = (long)(Size * 0.92f);

        if (tempSize < 1024.00)
        {
            strSize = tempSize.ToString("F2") + " Byte";
        }
        else if (tempSize >= 1024.00 && tempSize < 1048576)
        {
            strSize = (tempSize / 1024.00).ToString("F2") + " K";
        }
        else if (tempSize >= 1048576 && tempSize < 1073741824)
        {
            strSize = (tempSize / 1024.00 / 1024.00).ToString("F2") + " M";
        }
        else if (tempSize >= 1073741824)
        {
            strSize = (tempSize / 1024.00 / 1024.00 / 1024.00).ToString("F2") + " G";
        }
        return strSize;

    }

    /// <summary>
    /// Result of the cellular-data confirmation dialog: confirm continues the update, any other
    /// answer quits the app.
    /// </summary>
    private void IsUpdateCallback(bool isYes, System.Object param)
    {
        if (isYes)
        {
            UpdateCallbackIsYes();
        }
        else
        {
            HKDebug.Log("游戏因无网络而退出", "g", "HKDEBUG");
            Application.Quit();
        }
    }

    /// <summary>
    /// With a queue it starts the sequential download. With nothing queued it rebuilds the bundle
    /// index when any network is reachable, and otherwise shows the no-network tips.
    /// </summary>
    private void UpdateCallbackIsYes()
    {
        if (downloadList.Count > 0)
        {
            DownloadAndDecompress(delegate()
            {
                HKDebug.Log("All AssetBundle download finish....", "g", "HKDEBUG");
            });
        }
        else if (Application.internetReachability != NetworkReachability.NotReachable)
        {
            RebuildAllAssetBundleInfo();
        }
        else
        {
            HKSingletonMonoBehaviour<HKDefaultScene_ResCheck>.GetInstance().ShowNoNetTips();
        }
    }

    /// <summary>
    /// Expects text of the form "versions$message#flag[#link]". The part before '$' is handled by
    /// CompareVersionFile. When flag is "true", the message is shown in a dialog whose button quits
    /// the app; on the App Store channel with exactly three fields it first opens the link. Any
    /// other flag goes on to BigVersionDownload.
    /// </summary>
    private void DownLoadAssetByHttp()
    {
        HKBestHTTPExecFun(GamePaths.downloadNetCheckUrl, delegate(HTTPRequest req, HTTPResponse resp)
        {
            IsHasNewVersionStr = resp.DataAsText;
            string[] strarry = resp.DataAsText.Split('$');
            // Requires a '$' and at least one '#' after it, or the index access throws inside the
            // callback.
            string[] netarrytips = strarry[1].Split('#');
            if (netarrytips[1] == "true")
            {
                HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow((i) =>
                {
                    if (HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().ChannelName.Equals(HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().AppstoreChannelStr) && netarrytips.Length == 3)
                    {
                        HKDebug.Log("将要跳转到苹果资源的资源地址是:" + netarrytips[2], "g", "HKDEBUG");
                        HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().Go2AppPageInAppStore(netarrytips[2]);
                    }
                    Application.Quit();

                },
                    netarrytips[0], null);
            }
            else
            {
                BigVersionDownload(resp);
            }

        }, (HTTPRequest req, HTTPResponse resp) =>
        {
            StringExpand.Log(GamePaths.downloadNetCheckUrl, ":文件访问失败");
            HKSingletonMonoBehaviour<HKDefaultScene_ResCheck>.GetInstance().ShowNoNetTips();
        });

    }

    /// <summary>
    /// Set on the first successful completion of the version-file chain, so the queue is filtered
    /// and downloads start only once per check.
    /// </summary>
    private bool IsVersionDown = false;
    /// <summary>
    /// Compares net-check versions (which may wipe kind folders), then fetches every kind's version
    /// list in order. Each list appends what that kind needs to downloadList. Only after the last
    /// kind does the completion body filter the queue and choose between unpacking directly,
    /// refusing on low storage, asking on cellular, or downloading on Wi-Fi.
    /// </summary>
    private void BigVersionDownload(HTTPResponse resp)
    {
        this.PushState(ResCheckStage.VersionFileCompare, 0.5f, "Checking for updates…");

        this.CompareVersionFile(resp.DataAsText);

        this.DownloadVersionFile(0, delegate(bool _b)
        {
            if (_b && !IsVersionDown)
            {
                IsVersionDown = true;
                // Runs before the scene filters so items already sitting on disk as ".szw" leave
                // the queue before anything is counted.
                ReadyDownListCompare();
                DownLoadListCheack();
                // In play-download mode Scenes items go to TheadDownload's separate list instead
                // of this queue, iterating backward so removals do not skip items.
                if (AssetServerConfig.isOpenPalyDownload)
                {
                    HKSingletonMonoBehaviour<TheadDownload>.GetInstance().mTheardList.Clear();
                    for (int i = HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().downloadList.Count - 1; i >= 0; i--)
                    {
                        if (HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().downloadList[i].kind == ResKind.Scenes)
                        {
                            HKSingletonMonoBehaviour<TheadDownload>.GetInstance().AddTheardDownLoadItem(downloadList[i]);
                            HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().downloadList.Remove(downloadList[i]);
                        }
                    }
                }
                // With nothing to download, unpack any ".szw" files registered by
                // ReadyDownListCompare or earlier runs, then rebuild the index.
                if (downloadList.Count <= 0)
                {
                    StartCoroutine(DecompressAllAssetBundle());
                    return;
                }

                GetDownloadSize();

                if (Application.platform == RuntimePlatform.Android || Application.platform == RuntimePlatform.IPhonePlayer)
                {
                    // -1 from GetFreeStorageByByte skips the check. Otherwise the update plus a 10
                    // MiB margin must fit: a 50 MiB update needs more than 60 MiB free.
                    if (HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().GetFreeStorageByByte() != -1 && (downloadAllSize + 10 * 1024 * 1024) > HKSingletonMonoBehaviour<HKSDKUtils>.GetInstance().GetFreeStorageByByte())
                    {
                        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openoOneButtonDialogWindow((i) =>
                        {
                            HKDebug.Log("手机内存容量不足", "g", "HKDEBUG");
                            Application.Quit();
                        }, "Storage almost full, please manage your storage before continue！", null);
                        return;
                    }
                }

                // Cellular asks first and Wi-Fi starts at once. When neither reachability value
                // matches, this completion does nothing further.
                if (Application.internetReachability == NetworkReachability.ReachableViaCarrierDataNetwork)
                {
                    HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(IsUpdateCallback, "Required updates, Update size is" + CountSize(downloadAllSize), null, "Quit", "Confirm", NGUIText.Alignment.Center, false);
                }
                else if (Application.internetReachability == NetworkReachability.ReachableViaLocalAreaNetwork)
                {
                    UpdateCallbackIsYes();
                }
            }


        });

    }

    /// <summary>
    /// 预先下载热更新文件
    /// 在下载队列生成后立即移除在预先下载文件队列
    /// 观察当前doampload队列和独立下载队列中是否存在资源
    /// 有就插表示成功需要从里面移除
    /// </summary>
    private void ReadyDownListCompare()
    {
        string json_path = HKFileHelper.GetLocalPath() + NetCheckDownListName;
        // Creates an empty log so the open below succeeds on a first run.
        if (!File.Exists(json_path))
        {
            using (FileStream ins = File.Create(json_path))
            {
            }
        }
        using (FileStream fs = new FileStream(json_path, FileMode.Open))
        {
            StringBuilder strBuilder = new StringBuilder();
            byte[] bytes = new byte[fs.Length];
            UTF8Encoding uft8 = new UTF8Encoding(true);
            while (fs.Read(bytes, 0, bytes.Length) > 0)
            {
                strBuilder.Append(uft8.GetString(bytes));

            }
            //关闭输出流
            fs.Close();
            string jsonstr = strBuilder.ToString();
            string[] jsonarr = jsonstr.Split('~');
            // Entries end with '~', so the last split element is the empty text after the final
            // separator and is skipped.
            for (int i = 0; i < jsonarr.Length - 1; i++)
            {
                HKAssetContentItem mHkitem = JsonMapper.ToObject<HKAssetContentItem>(jsonarr[i]);

                for (int j = 0; j < downloadList.Count; j++)
                {
                    if (mHkitem.MD5.Trim().ToUpper() == downloadList[j].MD5.Trim().ToUpper() && mHkitem.versoinNum == downloadList[j].versoinNum)
                    {
                        string path_01 = HKFileHelper.GetLocalPath() + "/" + downloadList[j].kind.ToString() + "/" + downloadList[j].bundleName + "." + outputLocalPathSuffix;

                        if (!File.Exists(path_01 + ".szw"))
                        {
                            continue;
                        }

                        HKAssetContentItem tempItem;
                        if (assetBundleCompressDataDic.TryGetValue(path_01, out tempItem))
                        {
                            tempItem = downloadList[j];
                        }
                        else
                        {
                            HKAssetContentItem item = new HKAssetContentItem();
                            item = downloadList[j];
                            assetBundleCompressDataDic.Add(path_01, item);
                        }
                        downloadList.Remove(downloadList[j]);
                        // Steps back after Remove so the element that shifted into slot j is
                        // checked too.
                        j--;

                    }
                }


            }

        }


    }



    /// <summary>
    /// Fills the per-kind local directories, the server folders (root + "/" + kind name) and the
    /// version download order, all in ResKind enum order. The IsInitPath flag prevents
    /// duplicate-key exceptions when a check is restarted.
    /// </summary>
    private void InitRootPath()
    {
        if (this.IsInitPath)
        {
            return;
        }
        foreach (ResKind _kind in Enum.GetValues(typeof(ResKind)))
        {
            localPaths.Add(_kind, HKFileHelper.GetLocalDir(_kind.ToString(), true));
        }

        foreach (ResKind _kind in Enum.GetValues(typeof(ResKind)))
        {
            serverResPath.Add(_kind, GamePaths.downAssetBundleLoadRootPath + "/" + _kind.ToString());
        }

        foreach (ResKind _kind in Enum.GetValues(typeof(ResKind)))
        {
            if (!this.versionDownloadList.Contains(_kind))
            {
                this.versionDownloadList.Add(_kind);
            }
        }
        this.IsInitPath = true;
    }

    /// <summary>
    /// Opens the bad-network dialog and records that it is open. The transaction id is passed
    /// through as the dialog parameter.
    /// </summary>
    private void ShowBadNetTips(string TransactioId)
    {
        mDialogWindowIsShow = true;
        HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().openCommonDialogWindow(BadNetCallback, HKI18NDefine.NotGoodNet, TransactioId, "confirm", "cancel", NGUIText.Alignment.Center, false);
    }

    /// <summary>
    /// The first button ("confirm") quits. The other retries the same head item, which stays queued
    /// because it is removed only after a successful download.
    /// </summary>
    private void BadNetCallback(bool isYes, System.Object param)
    {
        mDialogWindowIsShow = false;
        if (isYes)
        {
            HKDebug.Log("游戏因网络环境差而退出", "g", "HKDEBUG");
            Application.Quit();
        }
        else
        {
            DownloadOneAssetBundleByBestHttp();
        }
    }

    /// <summary>
    /// Recursive chain over versionDownloadList: fetch kind i's list, process it, then request kind
    /// i+1 from inside the callback, so kinds run strictly one after another. A 404 skips that
    /// kind. Timeouts and other failures show the no-network tips and stop the chain, so the
    /// completion never fires. Requires InitRootPath to have filled versionDownloadList, or index 0
    /// throws.
    /// </summary>
    private void DownloadVersionFile(int _downloadStartIndex = 0, Action<bool> _downloadFinishEvent = null)
    {

        ResKind _kind = versionDownloadList[_downloadStartIndex];
        string downloadVersionPath = null;
        serverResPath.TryGetValue(_kind, out downloadVersionPath);
        // Example: for Scenes the URL is downAssetBundleLoadRootPath +
        // "/Scenes/HKVersion.assetBundle.compress".
        downloadVersionPath = downloadVersionPath + "/HKVersion." + downloadSuffix;
        this.HKBestHTTPExecFun(downloadVersionPath, (HTTPRequest req, HTTPResponse resp) =>
        {
            // Parsing and comparison run before the next request is issued, so downloadList is
            // complete when the completion event fires.
            this.DownloadListManager(_kind, resp.Data, _downloadStartIndex, _downloadFinishEvent);

            _downloadStartIndex++;
            if (_downloadStartIndex >= versionDownloadList.Count)
            {
                if (_downloadFinishEvent != null)
                {
                    bool _b = true;
                    _downloadFinishEvent(_b);
                }
            }
            else
            {
                DownloadVersionFile(_downloadStartIndex, _downloadFinishEvent);
                StringExpand.Log(downloadVersionPath);
            }
        }, (HTTPRequest req, HTTPResponse resp) =>
        {
            // When req or resp is null, the callback does nothing and the chain stops without
            // notice.
            if (req != null && resp != null)
            {
                if (req.State == HTTPRequestStates.TimedOut || req.State == HTTPRequestStates.ConnectionTimedOut)
                {
                    HKSingletonMonoBehaviour<HKDefaultScene_ResCheck>.GetInstance().ShowNoNetTips();
                }
                else if (resp.StatusCode.ToString().Contains("404"))
                {
                    _downloadStartIndex++;
                    if (_downloadStartIndex >= versionDownloadList.Count)
                    {
                        if (_downloadFinishEvent != null)
                        {
                            bool _b = true;
                            _downloadFinishEvent(_b);
                        }
                    }
                    else
                    {
                        DownloadVersionFile(_downloadStartIndex, _downloadFinishEvent);
                    }
                }
                else
                {
                    Debug.LogError("严重错误!" + req.State.ToString() + resp.StatusCode.ToString());
                    HKSingletonMonoBehaviour<HKDefaultScene_ResCheck>.GetInstance().ShowNoNetTips();
                }
            }
        });

    }


    /// <summary>
    /// Loads the current local list into guid-to-version and guid-to-MD5 maps (first entry per guid
    /// wins). It writes the server bytes to Kind/Temp/HKVersion.assetBundle.szw, unpacks them into
    /// the same Temp folder, parses the result and hands both sides to CompareRes. The Temp list
    /// replaces the local one only during the rebuild after downloads, so an interrupted run
    /// compares against the old list again.
    /// </summary>
    private void DownloadListManager(ResKind mKind, byte[] mBytes, int mDownloadStartIndex, Action<bool> mDownloadFinishEvent = null)
    {
        string _localPath = HKFileHelper.GetLocalPath() + "/" + mKind.ToString() + "/";
        Dictionary<string, int> _oldVersionItem = new Dictionary<string, int>();
        Dictionary<string, string> _oldMd5Dic = new Dictionary<string, string>();
        string _localVersionPath = _localPath + "/" + versionFileName;
        if (File.Exists(_localVersionPath))
        {
            List<HKAssetContentItem> _items = ReadVersionFileByIO(_localVersionPath);

            for (int i = 0; i < _items.Count; i++)
            {
                HKAssetContentItem item = _items[i];
                if (!_oldVersionItem.ContainsKey(item.guid))
                {
                    _oldVersionItem.Add(item.guid, item.versoinNum);
                }
                if (!_oldMd5Dic.ContainsKey(item.guid))
                {
                    _oldMd5Dic.Add(item.guid, item.MD5);
                }
            }
        }
        else
        {
            HKDebug.Log("本地不存在版本文件", "g", "HKDEBUG");
        }

        string tempPath = _localPath + "Temp/";

        if (!Directory.Exists(tempPath))
        {
            Directory.CreateDirectory(tempPath);
        }
        string mTextPath = tempPath + versionFileName;
        File.WriteAllBytes(mTextPath + ".szw", mBytes); //写出文件
        // The directory part of the Temp file path, trailing slash included, used as the unpack
        // target.
        string outputPath = mTextPath.Substring(0, mTextPath.LastIndexOf("/") + 1);
        //lzma解码
        int deToSize = 0;
        int reu = lzip.decompress_File(mTextPath + ".szw", outputPath, ref deToSize); //执行解压
        // lzip.decompress_File returns 1 on success. On any other value this kind contributes
        // nothing to the queue and its downloaded copy is deleted.
        if (reu == 1)
        {
            HKVersion _serverModel = ScriptableObject.CreateInstance<HKVersion>();
            List<HKAssetContentItem> items = ReadVersionFileByIO(mTextPath);
            _serverModel.items = items;
            if (null != _serverModel)
            {
                this.CompareRes(_serverModel, mKind, _oldMd5Dic, _oldVersionItem);
            }
        }
        else
        {
            StringExpand.Log(mTextPath, "解压失败");
            File.Delete(mTextPath + ".szw");
        }
    }

    /// <summary>
    /// 读取真实的version文件内容
    /// </summary>
    /// <param name="mVersionPath"></param>
    /// <returns></returns>
    private List<HKAssetContentItem> ReadVersionFileByIO(string mVersionPath)
    {
        List<HKAssetContentItem> items = new List<HKAssetContentItem>();
        using (FileStream fs = new FileStream(mVersionPath, FileMode.Open))
        {
            StringBuilder strBuilder = new StringBuilder();
            byte[] bytes = new byte[fs.Length];
            UTF8Encoding uft8 = new UTF8Encoding(true);
            while (fs.Read(bytes, 0, bytes.Length) > 0)
            {
                strBuilder.Append(uft8.GetString(bytes));

            }
            //关闭输出流
            fs.Close();
            string jsonstr = strBuilder.ToString();
            string[] jsonarr = jsonstr.Split('~');
            for (int i = 0; i < jsonarr.Length - 1; i++)
            {
                HKAssetContentItem temp2 = JsonMapper.ToObject<HKAssetContentItem>(jsonarr[i]);
                items.Add(temp2);
            }
        }
        return items;
    }
    /// <summary>
    /// 进行网络下载资源和本地资源的版本进行比较 如果版本进行过修改 本地老的资源就进行删除 然后重新下载最新的资源
    /// </summary>
    /// <param name="_versionText"></param>
    private void CompareVersionFile(string _versionText)
    {
        if (string.IsNullOrEmpty(_versionText))
        {
            HKDebug.Log("网络版本信息为空，不需要进行对比", "g", "HKDEBUG");
            return;
        }

        string url = HKFileHelper.GetLocalPath() + "/" + downloadResVerswionFileName;
        if (!File.Exists(url))
        {
            HKDebug.Log("本地版本文件获取失败", "g", "HKDEBUG");
            HKFileHelper.WriteTextToFile(_versionText, url, true);
            return;
        }
        string _localVersionText = HKFileHelper.ReadTextByFilePath(url);

        if (string.IsNullOrEmpty(_localVersionText))
        {
            HKDebug.Log("本地版本信息内容读取失败", "g", "HKDEBUG");
            return;
        }
        Dictionary<string, int> _localVersionMap = ParseVersionItem(_localVersionText);
        if (_localVersionMap == null || _localVersionMap.Count <= 0)
        {
            return;
        }
        Dictionary<string, int> _serverVersionFItem = ParseVersionItem(_versionText);
        if (_serverVersionFItem == null || _serverVersionFItem.Count <= 0)
        {
            return;
        }

        foreach (KeyValuePair<string, int> _kv in _serverVersionFItem)
        {
            int _int = 0;
            // Names that exist only on the server are ignored, and equal or lower numbers keep the
            // folder.
            if (_localVersionMap.TryGetValue(_kv.Key, out _int))
            {
                if (_kv.Value > _int)
                {
                    //有版本变更需要删除老文件
                    HKFileHelper.DeleteDirInfo(HKFileHelper.GetLocalDir(_kv.Key, false));
                    HKFileHelper.GetLocalDir(_kv.Key, true);
                }
            }
        }
        //比较之后 新替换老文件写入新文件
        HKFileHelper.DeleteFile(url);
        HKFileHelper.WriteTextToFile(_versionText, url, true);


    }

    /// <summary>
    /// 解析版本信息
    /// </summary>
    /// <param name="_content"></param>
    /// <returns></returns>
    private Dictionary<string, int> ParseVersionItem(string _content)
    {
        if (string.IsNullOrEmpty(_content))
        {
            return null;
        }
        string[] _filterText = _content.Split('$');
        Dictionary<string, int> _dic = new Dictionary<string, int>();
        string[] _linesText = _filterText[0].Split('#');
        for (int i = 0; i < _linesText.Length; i++)
        {
            string[] _lineSplits = _linesText[i].Split('|');
            if (_lineSplits.Length < 2)
            {
                continue;
            }
            string _key = null;
            int _value = -1;
            _key = _lineSplits[0];
            if (int.TryParse(_lineSplits[1], out _value))
            {
                _dic.Add(_key, _value);
            }
        }
        return _dic;
    }



    /// <summary>
    /// Picks which server items of one kind to queue. If the local list exists, an item is queued
    /// when its bundle file is missing, its guid has no old MD5, the MD5 differs (trimmed,
    /// case-insensitive) or its version number differs. Example: old MD5 "ab" version 2 against
    /// server "AB " version 3 matches on MD5 but is queued for the version change. Without a local
    /// list every item is queued. Items whose path escapes the kind folder are always dropped.
    /// </summary>
    private void CompareRes(HKVersion _serverModel, ResKind _kind, Dictionary<string, string> _oldMd5Dic, Dictionary<string, int> _oldVersionItem)
    {
        List<HKAssetContentItem> _downloadList = new List<HKAssetContentItem>();
        string _localPath = null;
        // Reads the path that InitRootPath stored; it must have run, or the comparison is skipped
        // entirely.
        localPaths.TryGetValue(_kind, out _localPath);
        if (string.IsNullOrEmpty(_localPath))
        {
            HKDebug.Log("无法读取到本地文件，不能进行校验", "g", "HKDEBUG");
            return;
        }

        string _oldVersionFilePath = _localPath + "/" + versionFileName;

        StringExpand.Log(_oldVersionFilePath, "CompareRes");
        if (File.Exists(_oldVersionFilePath))
        {
            foreach (HKAssetContentItem _item in _serverModel.items)
            {
                if (_item == null)
                {
                    continue;
                }
                if (!IsBundlePathInKindFolder(_item))
                {
                    HKDebug.Log("bundle path out of folder: " + _item.bundleName, "g", "HKDEBUG");
                    continue;
                }
                bool _needDownload = false;
                string _localResPath = _localPath + "/" + _item.bundleName + "." + outputLocalPathSuffix;
                if (!File.Exists(_localResPath))
                {
                    _downloadList.Add(_item);
                }
                else
                {
                    string _oldMd5 = string.Empty;
                    if (_oldMd5Dic.TryGetValue(_item.guid, out _oldMd5))
                    {
                        if (_oldMd5.Trim().ToUpper() != _item.MD5.Trim().ToUpper())
                        {
                            _needDownload = true;
                        }
                    }
                    else
                    {
                        _needDownload = true;
                    }

                    int _version = 0;
                    if (_oldVersionItem.TryGetValue(_item.guid, out _version))
                    {
                        if (_version != _item.versoinNum)
                        {
                            _needDownload = true;
                        }
                    }

                    if (_needDownload)
                    {
                        _downloadList.Add(_item);
                    }

                }
            }

        }
        else
        {
            HKDebug.Log("没有旧的版本文件......" + _kind, "g", "HKDEBUG");
            foreach (HKAssetContentItem _item in _serverModel.items)
            {
                if (_item == null)
                {
                    continue;
                }
                if (!IsBundlePathInKindFolder(_item))
                {
                    HKDebug.Log("bundle path out of folder: " + _item.bundleName, "g", "HKDEBUG");
                    continue;
                }
                _downloadList.Add(_item);
            }
        }
        // Appends to the shared queue, which already holds items from kinds processed earlier in
        // the chain.
        this.downloadList.AddRange(_downloadList.ToArray());
        HKDebug.Log("kind = [" + _kind + "]    download count = " + _downloadList.Count, "g", "HKDEBUG");

        // Logs the whole accumulated queue, not just this kind's additions.
        foreach (HKAssetContentItem _item in downloadList)
        {
            HKDebug.Log("download item = " + _item.bundleName, "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// Resolves the bundle's final path and requires it to start with the item's own kind folder
    /// plus a separator. Example: a bundleName of "../Other/x" resolves outside that folder and
    /// returns false. The check uses item.kind, not the kind being compared.
    /// </summary>
    private bool IsBundlePathInKindFolder(HKAssetContentItem _item)
    {
        string kindDir = HKFileHelper.GetLocalPath() + "/" + _item.kind.ToString();
        string bundlePath = kindDir + "/" + _item.bundleName + "." + outputLocalPathSuffix;
        string root = Path.GetFullPath(kindDir).TrimEnd('/', '\\') + Path.DirectorySeparatorChar;
        return Path.GetFullPath(bundlePath).StartsWith(root, StringComparison.Ordinal);
    }

    /// <summary>
    /// Seeds the progress map with one zero entry per distinct MD5, so items sharing an MD5 count
    /// once toward completion. It then starts the sequential download at the queue head.
    /// </summary>
    public void DownloadAndDecompress(DownloadAndDecompressFinshHandle _finishEvent)
    {
        this.tempeDownloadPrgressDic.Clear();
        this.abDownloadSuccessDic.Clear();
        foreach (HKAssetContentItem item in downloadList)
        {
            if (!this.tempeDownloadPrgressDic.ContainsKey(item.MD5))
            {
                this.tempeDownloadPrgressDic.Add(item.MD5, 0);
            }
        }
        this.DownloadOneAssetBundleByBestHttp();
    }

    /// <summary>
    /// Handles one finished streamed download. It registers the target path for unpacking, marks
    /// the MD5 done, and removes the queue head, which is the item just fetched because the
    /// downloader always takes index 0. It then writes the fragments to path + ".szw" and appends
    /// the item to the finished-download log. The log entry is written after the file, so a logged
    /// item had its ".szw" written.
    /// </summary>
    public void DownloadOneAssetBundleByDownloadItem(HKAssetContentItem downloadItem, HTTPResponse resp)
    {
        HKDebug.Log("BestHTTP下载成功:" + downloadItem.bundleName, "g", "HKDEBUG");
        if (mDialogWindowIsShow)
        {
            HKSingletonMonoBehaviour<HKDialogTools>.GetInstance().closeDialogWindow();
        }
        string path_01 = HKFileHelper.GetLocalPath() + "/" + downloadItem.kind.ToString() + "/" + downloadItem.bundleName + "." + outputLocalPathSuffix;
        HKAssetContentItem tempItem;
        if (assetBundleCompressDataDic.TryGetValue(path_01, out tempItem))
        {
            tempItem = downloadItem;
        }
        else
        {
            HKAssetContentItem item = new HKAssetContentItem();
            item = downloadItem;
            assetBundleCompressDataDic.Add(path_01, item);
        }
        // Records the item's full size as its progress value, and the success map copies it the
        // first time this MD5 finishes.
        this.tempeDownloadPrgressDic[downloadItem.MD5] = downloadItem.downloadSize;
        if (!this.abDownloadSuccessDic.ContainsKey(downloadItem.MD5))
        {
            this.abDownloadSuccessDic.Add(downloadItem.MD5, this.tempeDownloadPrgressDic[downloadItem.MD5]);
        }


        if (downloadList.Count > 0)
        {
            downloadList.RemoveAt(0);
        }
        // Each fragment returned by GetStreamedFragments is written in order; FileMode.Create
        // replaces any partial file from an earlier attempt.
        List<byte[]> dataFragments = resp.GetStreamedFragments();
        using (FileStream fs = new FileStream(path_01 + ".szw", FileMode.Create))
        {
            foreach (byte[] data in dataFragments)
                fs.Write(data, 0, data.Length);
        }
        Debug.Log("Download finished!");

        string json_path = HKFileHelper.GetLocalPath() + NetCheckDownListName;
        if (!File.Exists(json_path))
        {
            using (FileStream ins = File.Create(json_path))
            {
            }
            HKDebug.Log("Create New Json File", "g", "HKDEBUG");
        }
        using (FileStream fs = new FileStream(json_path, FileMode.Open))
        {
            StringBuilder strBuilder = new StringBuilder();
            byte[] bytes = new byte[fs.Length];
            UTF8Encoding uft8 = new UTF8Encoding(true);
            while (fs.Read(bytes, 0, bytes.Length) > 0)
            {
                strBuilder.Append(uft8.GetString(bytes));

            }
            //关闭输出流
            fs.Close();
            string val = strBuilder.ToString();
            //读取val 之后 添加到最后
            val += JsonMapper.ToJson(downloadItem);
            val += "~";
            // Rewrites the whole log with the old content plus the new entry and its '~'
            // terminator.
            FileStream fsd = new FileStream(json_path, FileMode.Create);
            byte[] newb = System.Text.Encoding.Default.GetBytes(val);
            fsd.Write(newb, 0, newb.Length);
            //清空缓冲区、关闭流
            fsd.Flush();
            fsd.Close();
            HKDebug.Log("ADD DES SUCK!!! ", "g", "HKDEBUG");
        }
    }

    /// <summary>
    /// 请求状态检测
    /// </summary>
    /// <returns><c>true</c>, if best http state was ched, <c>false</c> otherwise.</returns>
    /// <param name="req">Req.</param>
    /// <param name="resp">Resp.</param>
    public bool CheackBestHttpState(BestHTTP.HTTPRequest req, BestHTTP.HTTPResponse resp)
    {
        bool IsGoon = true;
        switch (req.State)
        {
            // The request finished without any problem.
            case HTTPRequestStates.Finished:
                if (resp.IsSuccess)
                {
                    IsGoon = true;
                }
                else
                {   // Request finished, but the server sent an error. Handle it.
                    if (resp.Data == null)
                    {
                        IsGoon = false;
                        HKDebug.Error("BestHttp网络请求返回的数据为空！", "HKDEBUG");
                    }
                    else
                    {
                        IsGoon = false;
                        HKDebug.Error(string.Format("Request finished Successfully, but the server sent an error. Status Code: {0}-{1}",
                                          resp.StatusCode,
                                          resp.Message), "HKDEBUG");
                    }
                }
                break;

            // The request finished with an unexpected error. The request's Exception property may contain more info about the error.
            case HTTPRequestStates.Error:
                IsGoon = false;
                HKDebug.Error("Request Finished with Error! " + (req.Exception != null ? req.Exception.Message + "\n" + req.Exception.StackTrace : "No Exception"), "HKDEBUG");
                break;

            // The request aborted, initiated by the user.
            case HTTPRequestStates.Aborted:
                IsGoon = false;
                HKDebug.Error("Request Aborted!", "HKDEBUG");
                break;

            // Connecting to the server is timed out.
            case HTTPRequestStates.ConnectionTimedOut:
                IsGoon = false;
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("network unstable :( ", false);
                HKDebug.Error("Connection Timed Out!", "HKDEBUG");
                break;

            // The request didn't finished in the given time.
            case HTTPRequestStates.TimedOut:
                IsGoon = false;
                HKSingletonMonoBehaviour<HKMsgTipsTools>.GetInstance().sendRoleMsg("network unstable :( ", false);
                HKDebug.Error("Processing the request Timed Out!", "HKDEBUG");
                break;

            // The request is currently processed.
            case HTTPRequestStates.Processing:
                IsGoon = true;
                break;
            default:
                IsGoon = true;
                HKDebug.Error("可正常进行游戏,但是非法断开当前下载连接，这种错误需要详细查找！", "HKDEBUG");
                break;
        }
        return IsGoon;
    }
    /// <summary>
    /// Downloads the queue head. After each success it either starts decompression, once the
    /// success count reaches the distinct-MD5 count, or recurses for the next head. Progress maps
    /// completion onto 0.5 to 1.0: 3 of 4 done gives 0.75, shown as progress 0.875 and 75% of the
    /// total size. With an empty queue it reports done but does not start decompression.
    /// </summary>
    public void DownloadOneAssetBundleByBestHttp()
    {
        if (downloadList.Count <= 0)
        {
            HKDebug.Log("BestHttp批量文件下载成功！", "g", "HKDEBUG");
            this.PushState(ResCheckStage.DownloadDone, 0.8f, "Patching completed");
            return;
        }
        HKAssetContentItem downloadItem = downloadList[0];
        if (downloadItem == null)
        {
            HKDebug.Log("下载类异常", "g", "HKDEBUG");
            return;
        }

        string downloadUrl = GamePaths.downAssetBundleLoadRootPath + "/" + downloadItem.kind + "/" + downloadItem.bundleName + "." + downloadSuffix;
        new HTTPRequest(new Uri(downloadUrl), (req, resp) =>
        {

            if (!this.CheackBestHttpState(req, resp))
            {
                HKDebug.Error("资源检测网络更新错误：" + req.State.ToString() + resp.StatusCode.ToString() + " downloadUrl is " + downloadUrl, "HKDEBUG");
                // These failure states open the bad-network dialog, whose retry button re-requests
                // this same head item. Aborted only logs.
                if (req.State == HTTPRequestStates.TimedOut || req.State == HTTPRequestStates.ConnectionTimedOut || req.State == HTTPRequestStates.Error || req.State == HTTPRequestStates.Finished)
                {
                    this.ShowBadNetTips("0");
                }
            }
            else if (resp.IsStreamingFinished)
            {
                this.DownloadOneAssetBundleByDownloadItem(downloadItem, resp);
                // Comparing counts instead of queue length means items filtered out earlier do not
                // count; only MD5s seeded at download start do.
                if (abDownloadSuccessDic.Count >= tempeDownloadPrgressDic.Count)
                {
                    this.PushState(ResCheckStage.DownloadDone, 0.8f, "Patching completed");
                    StartCoroutine(DecompressAllAssetBundle());
                }
                else
                {
                    DownloadOneAssetBundleByBestHttp();
                }
                float mTempePress = (float)this.abDownloadSuccessDic.Count / (float)this.tempeDownloadPrgressDic.Count;
                this.currentDownloadSize = (long)(downloadAllSize * mTempePress);
                string mMsg = HKI18NDefine.DownLoadInfo + CountSize(currentDownloadSize) + "/" + CountSize(downloadAllSize);
                this.PushState(ResCheckStage.DownloadingUpdateFile, mTempePress * 0.5f + 0.5f, mMsg);
            }
            else
            {
                // Streaming callbacks that are not the final one arrive here and only log.
                HKDebug.Error("下载失败！网络请求的接收状态:" + resp.Message + " 下载内容:" + downloadUrl, "HKDEBUG");
            }

        })
        {

            // Streams in 1 MiB fragments. The whole-request Timeout is timeout (5 s) and the
            // connect limit is connecttime (15 s).
            UseStreaming = true,
            StreamFragmentSize = 1 * 1024 * 1024,
            ConnectTimeout = TimeSpan.FromSeconds(connecttime),
            DisableCache = true,
            Timeout = TimeSpan.FromSeconds(timeout)
        }.Send();
    }

    /// <summary>
    /// With an empty queue it reports done and unpacks. With items queued it checks the head for
    /// null and returns without starting a download.
    /// </summary>
    public void DownloadOneAssetBundle()
    {
        if (downloadList.Count <= 0)
        {
            HKDebug.Log("下载队列已经为空", "g", "HKDEBUG");
            this.PushState(ResCheckStage.DownloadDone, 0.8f, "Patching completed");
            StartCoroutine(DecompressAllAssetBundle());
            return;
        }
        HKAssetContentItem downloadItem = downloadList[0];
        if (downloadItem == null)
        {
            HKDebug.Log("下载类异常", "g", "HKDEBUG");
            return;
        }
    }

    /// <summary>
    /// Unpacks each registered ".szw": 4 header bytes are skipped, then a 4-byte length whose top
    /// bit marks lzip compression and whose low 31 bits give the block size. Example: 0x80001000
    /// means a compressed 4096-byte block. All work happens before the only yield, so it finishes
    /// inside the StartCoroutine call and then rebuilds the bundle index.
    /// </summary>
    public IEnumerator DecompressAllAssetBundle()
    {
        foreach (KeyValuePair<string, HKAssetContentItem> item in this.assetBundleCompressDataDic)
        {
            string path_1 = item.Key;
            string path_2 = path_1 + ".szw";
            // Entries whose ".szw" is gone, because they were already unpacked, are skipped; the
            // dictionary itself is not cleared.
            if (!File.Exists(path_2))
            {
                continue;
            }
            int len = 0, outSize = 0;
            byte[] magic = new byte[4];
            int ret;

            System.IO.FileStream compressFileStream = new System.IO.FileStream(path_2, System.IO.FileMode.OpenOrCreate);
            compressFileStream.Read(magic, 0, magic.Length);

            byte[] buffer = new byte[4];
            compressFileStream.Read(buffer, 0, 4);
            // BitConverter uses the machine's byte order.
            len = BitConverter.ToInt32(buffer, 0);

            byte[] buf = new byte[len & 0x7fffffff];
            ret = compressFileStream.Read(buf, 0, buf.Length);

            bool compressed = false;
            if ((len & 0x80000000) == 0x80000000)
                compressed = true;
            byte[] outLzmaBuf = null;
            if (compressed)
            {
                ret = lzip.decompress(buf, (uint)buf.Length, out outLzmaBuf, out outSize);
                // On a decompression failure the entry is skipped and its ".szw" stays on disk.
                if (ret != 1)
                {
                    continue;
                }
            }
            string savePath_01 = path_2.Substring(0, path_2.LastIndexOf("/") + 1);

            if (!Directory.Exists(savePath_01))
            {
                Directory.CreateDirectory(savePath_01);
            }

            FileStream newStreamfs = new FileStream(path_1, FileMode.Create);
            if (compressed)
            {
                newStreamfs.Write(outLzmaBuf, 0, outLzmaBuf.Length);
            }
            else
            {
                // When the flag is clear, the output is the bytes after the length-sized block,
                // not the block itself.
                byte[] buff = new byte[compressFileStream.Length - compressFileStream.Position];
                compressFileStream.Read(buff, 0, buff.Length);
                newStreamfs.Write(buff, 0, buff.Length);
            }
            newStreamfs.Flush();
            newStreamfs.Close();
            newStreamfs.Dispose();
            newStreamfs = null;
            compressFileStream.Close();
            compressFileStream.Dispose();
            compressFileStream = null;
            // Deleting the compressed copy after writing the bundle is what makes the existence
            // check above skip it next time.
            File.Delete(path_2);
        }

        RebuildAllAssetBundleInfo();
        yield break;
    }

    /// <summary>
    /// Clears the global bundle-name-to-MD5 map and rebuilds it from every kind's list. Scenes is
    /// skipped in play-download mode because those bundles go through TheadDownload. It finishes
    /// with progress 1.0.
    /// </summary>
    public void RebuildAllAssetBundleInfo()
    {

        HKResLoad.assetContentItemDic.Clear();
        // 资源重建
        foreach (ResKind _kind in Enum.GetValues(typeof(ResKind)))
        {
            if (AssetServerConfig.isOpenPalyDownload && _kind == ResKind.Scenes)
            {
                continue;
            }
            this.RebuildMapKeyPrefabNameValueAssetBundleInfo(_kind);
        }
        this.PushState(ResCheckStage.ResRebuildFinish, 1f, "Repatching completed");

    }

    /// <summary>
    /// Initializes the hot-fix environment first, then the event system, the spell and monster
    /// factories and the message press definitions, in that order.
    /// </summary>
    public void HotFixCodeInit()
    {
        HKSingletonMonoBehaviour<HKHotFixManager>.GetInstance().InitHotFixEvn();

        HKEventSystem.getInstance().init();
        HKSingletonMonoBehaviour<HKSpellFactory>.GetInstance().init();
        HKSingletonMonoBehaviour<HKMonsterFactory>.GetInstance().init();
        HKMsgPressDefine.getInstance().init();
    }

    /// <summary>
    /// Promotes Kind/Temp/HKVersion.assetBundle over the kind's current list; the old file is
    /// deleted first because File.Move will not overwrite. It then indexes every listed item whose
    /// unpacked bundle exists: name to MD5 in HKResLoad (a later entry replaces an earlier one) and
    /// MD5 to item in assetBundleDic (the first one kept). Finally it rewrites the list with the
    /// same text.
    /// </summary>
    private void RebuildMapKeyPrefabNameValueAssetBundleInfo(ResKind _kind)
    {
        string _newVersionFilePath = HKFileHelper.GetLocalPath() + "/"
                                        + _kind.ToString() + "/Temp/" + versionFileName;
        string _oldVersionFilePath = _newVersionFilePath.Replace("/Temp", string.Empty);
        if (!File.Exists(_newVersionFilePath))
        {
            HKDebug.Log("RebuildMapKeyPrefabNameValueAssetBundleInfo不存在的路径：" + _newVersionFilePath, "g", "HKDEBUG");
        }
        else if (File.Exists(_newVersionFilePath))
        {
            if (File.Exists(_oldVersionFilePath))
            {
                File.Delete(_oldVersionFilePath);
            }
            File.Move(_newVersionFilePath, _oldVersionFilePath);
        }

        // No Temp list and no current list means the kind has nothing to index.
        if (!File.Exists(_oldVersionFilePath))
        {
            return;
        }

        using (FileStream fs = new FileStream(_oldVersionFilePath, FileMode.Open))
        {
            StringBuilder strBuilder = new StringBuilder();
            byte[] bytes = new byte[fs.Length];
            UTF8Encoding uft8 = new UTF8Encoding(true);
            while (fs.Read(bytes, 0, bytes.Length) > 0)
            {
                strBuilder.Append(uft8.GetString(bytes));

            }
            //关闭输出流
            fs.Close();
            string thisValue = strBuilder.ToString();

            string[] thisOper = thisValue.Split('~');

            for (int i = 0; i < thisOper.Length - 1; i++)
            {
                HKAssetContentItem temp2 = JsonMapper.ToObject<HKAssetContentItem>(thisOper[i]);

                string _localResPath = HKFileHelper.GetLocalPath() + "/" + temp2.kind.ToString()
                    + "/" + temp2.bundleName + "." + outputLocalPathSuffix;

                // Listed bundles that are not on disk are left out of the index and stay
                // unloadable until a later check downloads them.
                if (!File.Exists(_localResPath))
                {
                    continue;
                }

                if (HKResLoad.assetContentItemDic.ContainsKey(temp2.bundleName))
                {
                    HKResLoad.assetContentItemDic.Remove(temp2.bundleName);
                }
                HKResLoad.assetContentItemDic.Add(temp2.bundleName, temp2.MD5);

                if (!HKResCheckManager.assetBundleDic.ContainsKey(temp2.MD5))
                {
                    HKResCheckManager.assetBundleDic.Add(temp2.MD5, temp2);
                }
            }

            FileStream fsd = new FileStream(_oldVersionFilePath, FileMode.Create);
            byte[] newb = System.Text.Encoding.Default.GetBytes(thisValue);
            fsd.Write(newb, 0, newb.Length);
            //清空缓冲区、关闭流
            fsd.Flush();
            fsd.Close();
        }
    }


    /// <summary>
    /// Forwards to the callback given to StartResCheck; without one, progress is silently dropped.
    /// </summary>
    public void PushState(ResCheckStage _resCheckStage, float _progress, string _info)
    {
        if (resheckStateEvent != null)
        {
            resheckStateEvent(_resCheckStage, _progress, _info);
        }
    }
}
