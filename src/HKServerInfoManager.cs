/*
 * Fetches the server list over HTTP with caching turned off and parses the JSON body into
 * HKServerInfo objects. _onFail runs on a bad response or a parse error, and _onLoad receives the
 * parsed list otherwise.
 */
using System;
using System.Collections.Generic;
using BestHTTP;
using LitJson;

/// <summary>
/// 服务器列表: 从 GamePaths.serverListUrl 取 JSON 数组 [{"id","name","ip","port","state"}]
/// </summary>
public class HKServerInfoManager : HKSingletonMonoBehaviour<HKServerInfoManager>
{
    public HKServerInfo currServerInfo;

    public void LoadServerInfo(Action<List<HKServerInfo>> _onLoad, Action _onFail)
    {
        new HTTPRequest(new Uri(GamePaths.serverListUrl), (req, resp) =>
        {
            if (!HKSingletonMonoBehaviour<HKResCheckManager>.GetInstance().CheackBestHttpState(req, resp))
            {
                _onFail();
                return;
            }
            List<HKServerInfo> list;
            try
            {
                list = JsonMapper.ToObject<List<HKServerInfo>>(resp.DataAsText);
            }
            catch (Exception e)
            {
                // A parse failure is logged with its message and reported through _onFail instead
                // of being thrown out of the callback.
                HKDebug.Error("服务器列表解析失败:" + e.Message, "HKDEBUG");
                _onFail();
                return;
            }
            _onLoad(list);
        }) { DisableCache = true }.Send();
    }
}
