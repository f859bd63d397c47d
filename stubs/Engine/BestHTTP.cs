// Stand-in for the BestHTTP plug-in: each request goes to System.Net.Http.HttpClient and its callback runs on the frame pump.
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;
using UnityEngine;

namespace BestHTTP
{
    public delegate void OnRequestFinishedDelegate(HTTPRequest originalRequest, HTTPResponse response);

    public enum HTTPRequestStates { Initial, Queued, Processing, Finished, Error, Aborted, ConnectionTimedOut, TimedOut }

    public class HTTPRequest
    {
        internal CancellationTokenSource cancel;
        internal int generation;
        internal readonly Uri Uri;
        internal OnRequestFinishedDelegate Callback;
        public HTTPRequestStates State { get; internal set; } = HTTPRequestStates.Initial;
        public Exception Exception { get; internal set; }
        public TimeSpan Timeout { get; set; } = TimeSpan.FromSeconds(60);
        public TimeSpan ConnectTimeout { get; set; } = TimeSpan.FromSeconds(20);
        public bool DisableCache { get; set; }
        public bool UseStreaming { get; set; }
        public int StreamFragmentSize { get; set; } = 4 * 1024;

        public HTTPRequest(Uri uri, OnRequestFinishedDelegate callback) { Uri = uri; Callback = callback; }

        public HTTPRequest Send() { HTTPManager.SendRequest(this); return this; }
        public void Abort() { if (State == HTTPRequestStates.Processing) { State = HTTPRequestStates.Aborted; cancel?.Cancel(); } }
    }

    public class HTTPResponse
    {
        List<byte[]> fragments;
        public int StatusCode { get; internal set; }
        public string Message { get; internal set; } = "";
        public byte[] Data { get; internal set; }
        public string DataAsText => Data == null ? null : System.Text.Encoding.UTF8.GetString(Data);
        public bool IsSuccess => StatusCode >= 200 && StatusCode < 300;
        public bool IsStreamingFinished { get; internal set; }

        // Streaming: the whole body arrives at once and is handed out in fragments of the request's size, once.
        internal void Split(int size)
        {
            size = Math.Max(1, size);
            fragments = new List<byte[]>();
            for (int i = 0; i < Data.Length; i += size) fragments.Add(Data.Skip(i).Take(size).ToArray());
        }
        public List<byte[]> GetStreamedFragments() { List<byte[]> f = fragments; fragments = null; return f; }
    }

    public static class HTTPManager
    {
        static readonly List<HTTPRequest> running = new List<HTTPRequest>();

        internal static void SendRequest(HTTPRequest req)
        {
            req.State = HTTPRequestStates.Processing;
            req.cancel = new CancellationTokenSource();
            req.generation = EngineHost.generation;
            lock (running) running.Add(req);
            // The request runs on a thread-pool task. This stub always sends GET and reads the
            // whole body before any callback.
            Task.Run(() => Run(req));
        }

        static async Task Run(HTTPRequest req)
        {
            var resp = new HTTPResponse();
            HTTPRequestStates state;
            var clock = Stopwatch.StartNew();
            try
            {
                using var handler = new SocketsHttpHandler { ConnectTimeout = req.ConnectTimeout };
                using var client = new HttpClient(handler) { Timeout = req.Timeout };
                using var msg = new HttpRequestMessage(HttpMethod.Get, req.Uri);
                if (req.DisableCache) msg.Headers.CacheControl = new System.Net.Http.Headers.CacheControlHeaderValue { NoCache = true };
                using HttpResponseMessage r = await client.SendAsync(msg, req.cancel.Token);
                resp.StatusCode = (int)r.StatusCode;
                resp.Message = r.ReasonPhrase ?? "";
                resp.Data = await r.Content.ReadAsByteArrayAsync(req.cancel.Token);
                if (req.UseStreaming) { resp.IsStreamingFinished = true; resp.Split(req.StreamFragmentSize); }
                state = HTTPRequestStates.Finished;
            }
            catch (Exception e)
            {
                req.Exception = e;
                resp.Message = e.Message;
                state = req.State == HTTPRequestStates.Aborted ? HTTPRequestStates.Aborted
                    : e is OperationCanceledException || e.InnerException is TimeoutException ? (clock.Elapsed >= req.Timeout - TimeSpan.FromMilliseconds(50) ? HTTPRequestStates.TimedOut : HTTPRequestStates.ConnectionTimedOut)
                    : HTTPRequestStates.Error;
            }
            // In this stub the callback is queued to EngineHost, so it runs only when
            // EngineHost.Frame pumps it. State stays Processing until then.
            EngineHost.Post(() =>
            {
                lock (running) running.Remove(req);
                // A request sent before EngineHost.Reset never reaches its callback; this has no
                // counterpart in the real plug-in.
                if (req.generation != EngineHost.generation) return;
                req.State = state;
                req.Callback?.Invoke(req, resp);
            });
        }

        // Aborts every running request (the application is quitting).
        public static void OnQuit()
        {
            lock (running) running.ToList().ForEach(r => r.Abort());
        }
    }
}
