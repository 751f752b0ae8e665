// Stand-in for UnityEngine.Networking.UnityWebRequest: real HTTP over HttpClient on background threads (UNITY_URL_MAP
// prefix rewrites applied when sent; only loopback hosts are reached); every change a script can see (state, handler
// callbacks) happens on the loop.
using System;
using System.Collections.Generic;
using System.IO;
using System.Net.Http;
using System.Threading;
using System.Threading.Tasks;

namespace UnityEngine.Networking
{
    public class UnityWebRequest
    {
        static readonly HttpClient client = new HttpClient(new SocketsHttpHandler { UseProxy = false }) { Timeout = Timeout.InfiniteTimeSpan };
        readonly List<KeyValuePair<string, string>> headers = new List<KeyValuePair<string, string>>();
        readonly string url, method;
        CancellationTokenSource cts;
        UnityWebRequestAsyncOperation op;

        public UnityWebRequest(string url, string method) { this.url = url; this.method = method; }

        public static UnityWebRequest Get(string uri) => new UnityWebRequest(uri, "GET") { downloadHandler = new DownloadHandlerBuffer() };

        public DownloadHandler downloadHandler { get; set; }
        public UploadHandler uploadHandler { get; set; }
        public long responseCode { get; private set; }
        public bool isNetworkError { get; private set; }
        public bool isHttpError => responseCode >= 400;

        /// <summary>
        /// Headers are only appended, with no check of the name, whereas Unity's SetRequestHeader
        /// throws on a null or empty name.
        /// </summary>
        public void SetRequestHeader(string name, string value) => headers.Add(new KeyValuePair<string, string>(name, value));

        public UnityWebRequestAsyncOperation SendWebRequest()
        {
            op = new UnityWebRequestAsyncOperation();
            cts = new CancellationTokenSource();
            var target = new Uri(MapUrl(url));
            if (!target.IsLoopback) // this machine's services only: other hosts fail as unreachable
            {
                Loop(() => { isNetworkError = true; Finish(0); });
                return op;
            }
            var msg = new HttpRequestMessage(new HttpMethod(method), target);
            if (uploadHandler?.data != null) msg.Content = new ByteArrayContent(uploadHandler.data);
            foreach (var h in headers)
                if (!msg.Headers.TryAddWithoutValidation(h.Key, h.Value)) // content headers (Content-Type)
                    (msg.Content ??= new ByteArrayContent(Array.Empty<byte>())).Headers.TryAddWithoutValidation(h.Key, h.Value);
            _ = Run(msg, downloadHandler, cts.Token);
            return op;
        }

        /// <summary>Stops a running request (isNetworkError); nothing on a finished one.</summary>
        public void Abort()
        {
            if (op == null || op.isDone) return;
            cts.Cancel();
            isNetworkError = true;
            Finish(responseCode);
        }

        // A script handler gets the body in chunks of at most its buffer size (none on an HTTP error);
        // other handlers get it whole (a DownloadHandlerBuffer keeps it).
        async Task Run(HttpRequestMessage msg, DownloadHandler dh, CancellationToken ct)
        {
            try
            {
                using var resp = await client.SendAsync(msg, HttpCompletionOption.ResponseHeadersRead, ct);
                int code = (int)resp.StatusCode;
                var body = await resp.Content.ReadAsStreamAsync(ct);
                if (dh is DownloadHandlerScript s && code < 400)
                {
                    int len = (int)(resp.Content.Headers.ContentLength ?? 0);
                    Loop(() => { responseCode = code; s.ReceiveContentLength(len); });
                    while (true)
                    {
                        var chunk = new byte[s.bufferSize];
                        int n = await body.ReadAsync(chunk, ct);
                        if (n == 0) break;
                        Loop(() => { if (!s.ReceiveData(chunk, n)) Abort(); });
                    }
                    Loop(() => { Finish(code); s.CompleteContent(); });
                }
                else
                {
                    var ms = new MemoryStream();
                    await body.CopyToAsync(ms, ct);
                    var data = ms.ToArray();
                    Loop(() => { if (dh is DownloadHandlerBuffer) dh.bytes = data; Finish(code); });
                }
            }
            catch (Exception)
            {
                Loop(() => { isNetworkError = true; Finish(0); });
            }
        }

        void Loop(Action a) => EngineLoop.Post(() => { if (!op.isDone) a(); });

        void Finish(long code)
        {
            responseCode = code;
            op.progress = 1;
            op.isDone = true;
        }

        /// <summary>
        /// Unity sends to the URL as given, but here each semicolon-separated pair P=R in
        /// UNITY_URL_MAP, the first match winning, turns a URL that starts with P into R followed
        /// by the rest of the URL; a pair without '=' or with nothing before it is skipped.
        /// </summary>
        static string MapUrl(string url)
        {
            foreach (var pair in (Environment.GetEnvironmentVariable("UNITY_URL_MAP") ?? "").Split(';', StringSplitOptions.RemoveEmptyEntries))
            {
                int i = pair.IndexOf('=');
                if (i > 0 && url.StartsWith(pair.Substring(0, i), StringComparison.Ordinal)) return pair.Substring(i + 1) + url.Substring(i);
            }
            return url;
        }
    }

    public class UnityWebRequestAsyncOperation : AsyncOperation { }
}
