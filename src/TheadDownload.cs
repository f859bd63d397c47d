/*
 * Downloads queued asset bundles one at a time in the background. AddTheardDownLoadItem queues
 * items and Init starts the chain. Each successful response writes a file and calls DownloadNext
 * for the new head of mTheardList. The static IsStop flag halts the chain only between downloads.
 * A failure logs and halts it too, leaving the failed item at the head so that a later Init
 * retries it.
 */
using System;
using System.Collections.Generic;
using System.IO;
using BestHTTP;

/// <summary>
/// 边玩边下载：登录时留下的场景资源在游戏中逐个后台下载，可暂停
/// </summary>
public class TheadDownload : HKSingletonMonoBehaviour<TheadDownload>
{
    /// <summary>暂停下载</summary>
    public static bool IsStop = false;

    /// <summary>待下载的资源</summary>
    public List<HKAssetContentItem> mTheardList = new List<HKAssetContentItem>();
    /// <summary>开始时的资源总数</summary>
    public int curMaxCount;

    /// <summary>
    /// True while a chain runs, so that Init does not start a second concurrent chain.
    /// </summary>
    private bool downloading;

    public void AddTheardDownLoadItem(HKAssetContentItem _item)
    {
        mTheardList.Add(_item);
        // curMaxCount follows the list size on each add and is not lowered as items finish.
        curMaxCount = mTheardList.Count;
    }

    /// <summary>
    /// 剩余下载大小，按 _unit 字节为一单位(1 为字节)
    /// </summary>
    public int GetDownloadSize(int _unit)
    {
        long size = 0;
        foreach (HKAssetContentItem item in mTheardList)
        {
            size += item.downloadSize;
        }
        // Math.Max turns a zero or negative unit into 1. For example, 3,000,000 bytes left with
        // _unit 1024 gives 2929 after integer division.
        return (int)(size / Math.Max(1, _unit));
    }

    /// <summary>
    /// 开始(继续)下载
    /// </summary>
    public void Init()
    {
        if (!downloading)
        {
            DownloadNext();
        }
    }

    private void DownloadNext()
    {
        if (IsStop || mTheardList.Count == 0)
        {
            downloading = false;
            return;
        }
        downloading = true;
        // The head stays in the list during its download, so GetDownloadSize still counts it.
        HKAssetContentItem item = mTheardList[0];
        string url = GamePaths.downAssetBundleLoadRootPath + "/" + item.kind + "/" + item.bundleName + "." + HKResCheckManager.downloadSuffix;
        new HTTPRequest(new Uri(url), (req, resp) =>
        {
            if (req.State == HTTPRequestStates.Finished && resp != null && resp.IsSuccess)
            {
                string dir = HKFileHelper.GetLocalPath() + "/" + item.kind;
                Directory.CreateDirectory(dir);
                // 压缩包，下次资源检查时解压
                File.WriteAllBytes(dir + "/" + item.bundleName + "." + HKResCheckManager.outputLocalPathSuffix + ".szw", resp.Data);
                // The item is removed only after its file is written, so a crash mid-write leaves
                // it queued.
                mTheardList.Remove(item);
                DownloadNext();
            }
            else
            {
                HKDebug.Error("后台下载失败:" + url, "HKDEBUG");
                downloading = false;
            }
        }).Send();
    }
}
