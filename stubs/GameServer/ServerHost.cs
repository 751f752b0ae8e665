// Stands in for the game's server: the web host on 127.0.0.1 (API, hot-update files, /en/* config, WebSocket /ws).
using System.Buffers.Binary;
using System.Net.WebSockets;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Json.Nodes;

namespace GameServer
{
    public sealed class ServerHost
    {
        static readonly JsonSerializerOptions JsonOut = new() { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        readonly GameState state;
        readonly string root;
        internal WebApplication App;
        public string BaseUrl { get; private set; }

        ServerHost(string root) { this.root = root; state = new GameState(root); }

        /// <summary>Starts on 127.0.0.1:port (0 = a free port); resourceRoot defaults to "resources" beside the program.</summary>
        public static async Task<ServerHost> StartAsync(int port = 0, string resourceRoot = null)
        {
            var host = new ServerHost(Path.GetFullPath(resourceRoot ?? Path.Combine(AppContext.BaseDirectory, "resources")));
            var builder = WebApplication.CreateBuilder(new WebApplicationOptions { ContentRootPath = AppContext.BaseDirectory });
            builder.Logging.ClearProviders();
            builder.WebHost.UseUrls($"http://127.0.0.1:{port}").UseShutdownTimeout(TimeSpan.FromSeconds(2));
            var app = host.App = builder.Build();
            app.UseWebSockets();
            app.MapPost("/api/{**route}", host.Api);
            app.MapGet("/resource_{mode}/{version}/{platform}/{**file}", host.File);
            app.MapPost("/en/diffversion", host.DiffVersion);
            app.MapPost("/en/client_device", () => Answer(1, "", new JsonObject()));
            app.Map("/ws", host.Socket);
            await app.StartAsync();
            host.BaseUrl = app.Urls.First().TrimEnd('/');
            return host;
        }

        public async Task StopAsync()
        {
            await App.StopAsync();
            await App.DisposeAsync();
        }

        static IResult Answer(int code, string msg, JsonNode data) =>
            Results.Text(new JsonObject { ["code"] = code, ["msg"] = msg, ["data"] = data }.ToJsonString(JsonOut), "application/json");

        async Task<IResult> Api(HttpContext ctx, string route)
        {
            if (!state.Has(route)) return Results.NotFound();
            string body = await new StreamReader(ctx.Request.Body).ReadToEndAsync();
            JsonObject q;
            try { q = string.IsNullOrWhiteSpace(body) ? new JsonObject() : JsonNode.Parse(body).AsObject(); }
            catch (Exception) { return Answer(0, "参数格式错误", new JsonObject()); }
            lock (state)
            {
                try { var data = state.Call(route, ctx.Request.Headers["token"], q); return Answer(1, state.Msg, data); }
                catch (ApiError e) { return Answer(0, e.Message, new JsonObject()); }
            }
        }

        // GET /resource_{mode}/{total version}/{platform}/{file}, with Range; Update.bin is computed from the folder.
        IResult File(string version, string platform, string file)
        {
            string dir = Assets.Dir(root, version, platform), path = Path.Combine(dir, file);
            if (file == "Update.bin" && Directory.Exists(dir)) return Results.Bytes(Assets.UpdateBin(dir), "application/octet-stream", enableRangeProcessing: true);
            return System.IO.File.Exists(path) ? Results.File(path, "application/octet-stream", enableRangeProcessing: true) : Results.NotFound();
        }

        // The market/app check: the app version of seed.json (no newer app), "app.asset" of the newest asset folder.
        IResult DiffVersion()
        {
            string ver = Assets.Newest(root), appVer = state.AppVersion;
            return Results.Text(new JsonObject
            {
                ["newestversion"] = appVer, ["newesturl"] = "", ["apksize"] = 0, ["signature"] = "", ["newcontent"] = "",
                ["curlastversion"] = appVer + "." + ver, ["curlastsize"] = Assets.UpdateBinSize(root, ver),
            }.ToJsonString(JsonOut), "application/json");
        }

        // Binary frames both ways: 4-byte big-endian MsgType, then the protobuf message.
        async Task Socket(HttpContext ctx)
        {
            bool ok;
            lock (state) ok = state.TokenValid(ctx.Request.Headers["token"]);
            if (!ctx.WebSockets.IsWebSocketRequest || !ok) { ctx.Response.StatusCode = ok ? 400 : 401; return; }
            using var ws = await ctx.WebSockets.AcceptWebSocketAsync();
            var stop = CancellationTokenSource.CreateLinkedTokenSource(ctx.RequestAborted, App.Lifetime.ApplicationStopping).Token;
            var buf = new byte[64 * 1024];
            try
            {
                while (true)
                {
                    var msg = new MemoryStream();
                    WebSocketReceiveResult r;
                    do { r = await ws.ReceiveAsync(buf, stop); msg.Write(buf, 0, r.Count); } while (!r.EndOfMessage);
                    if (r.MessageType == WebSocketMessageType.Close)
                    {
                        await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", CancellationToken.None);
                        return;
                    }
                    var frame = msg.ToArray();
                    if (frame.Length < 4) continue;
                    List<(int type, byte[] body)> replies;
                    lock (state) replies = state.OnSocket(BinaryPrimitives.ReadInt32BigEndian(frame), frame[4..]);
                    foreach (var (type, body) in replies)
                    {
                        var o = new byte[4 + body.Length];
                        BinaryPrimitives.WriteInt32BigEndian(o, type);
                        body.CopyTo(o, 4);
                        await ws.SendAsync(o, WebSocketMessageType.Binary, true, stop);
                    }
                }
            }
            catch (Exception e) when (e is OperationCanceledException or WebSocketException) { }
        }
    }
}
