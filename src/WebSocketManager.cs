using System;
using System.IO;
using System.Net.WebSockets;
using System.Threading;
using System.Threading.Tasks;
using Google.Protobuf;
using Lib;
using MG004.Lib;
using PRIDENO.Lib;

/// <summary>
/// The protobuf link to the game server at ws://&lt;Define.Domain&gt;/ws, opened with the login
/// token as the "token" header when the first message is sent. Each binary frame, both ways, is
/// the Msg.MsgType number (4 bytes, big-endian) followed by the message bytes. Received frames go
/// to MessageCenter's queue, which ProcNetMessageData_MainThread hands to the registered handlers.
/// </summary>
public class WebSocketManager : Singleton<WebSocketManager>
{
    private ClientWebSocket socket;
    // Token of the next connection's header.
    private string headToken;
    // One send at a time, in the order SendMsg was called.
    private readonly SemaphoreSlim sendLock = new SemaphoreSlim(1, 1);

    public void SendMsg(Msg.MsgType type, IMessage msg = null)
    {
        byte[] body = msg == null ? new byte[0] : msg.ToByteArray();
        byte[] frame = new byte[4 + body.Length];
        int value = (int)type;
        frame[0] = (byte)(value >> 24);
        frame[1] = (byte)(value >> 16);
        frame[2] = (byte)(value >> 8);
        frame[3] = (byte)value;
        body.CopyTo(frame, 4);
        _ = Send(type, frame);
    }

    /// <summary>Closes the link; the next message opens a new one.</summary>
    public void Close()
    {
        ClientWebSocket old = socket;
        socket = null;
        if (old != null)
        {
            _ = CloseSocket(old);
        }
    }

    /// <summary>Takes the current login token for the next connection's header.</summary>
    public void InitHead()
    {
        headToken = NetUtil.UserToken;
    }

    public static T ProtoBuf_Deserialize<T>(byte[] data) where T : IMessage<T>, new()
    {
        T message = new T();
        message.MergeFrom(data);
        return message;
    }

    private async Task Send(Msg.MsgType type, byte[] frame)
    {
        await sendLock.WaitAsync().ConfigureAwait(false);
        try
        {
            if (socket == null || socket.State != WebSocketState.Open)
            {
                await Connect().ConfigureAwait(false);
            }
            if (socket != null)
            {
                await socket.SendAsync(new ArraySegment<byte>(frame), WebSocketMessageType.Binary, true, CancellationToken.None).ConfigureAwait(false);
            }
        }
        catch (Exception e)
        {
            XHLog.Error("WebSocket: sending " + type + " failed: " + e.Message);
        }
        finally
        {
            sendLock.Release();
        }
    }

    private async Task Connect()
    {
        if (string.IsNullOrEmpty(headToken))
        {
            InitHead();
        }
        if (string.IsNullOrEmpty(headToken))
        {
            XHLog.Error("WebSocket: not logged in, message dropped");
            return;
        }
        // http://host:port becomes ws://host:port/ws, https wss.
        string url = (Define.Domain.StartsWith("http") ? "ws" + Define.Domain.Substring(4) : Define.Domain).TrimEnd('/') + "/ws";
        ClientWebSocket ws = new ClientWebSocket();
        ws.Options.SetRequestHeader("token", headToken);
        try
        {
            await ws.ConnectAsync(new Uri(url), CancellationToken.None).ConfigureAwait(false);
        }
        catch (Exception e)
        {
            ws.Dispose();
            XHLog.Error("WebSocket: cannot connect to " + url + ": " + e.Message);
            return;
        }
        socket = ws;
        XHLog.Log("WebSocket: connected to " + url);
        _ = Receive(ws);
    }

    private async Task Receive(ClientWebSocket ws)
    {
        byte[] buffer = new byte[8192];
        MemoryStream message = new MemoryStream();
        try
        {
            while (ws.State == WebSocketState.Open)
            {
                WebSocketReceiveResult result = await ws.ReceiveAsync(new ArraySegment<byte>(buffer), CancellationToken.None).ConfigureAwait(false);
                if (result.MessageType == WebSocketMessageType.Close)
                {
                    break;
                }
                message.Write(buffer, 0, result.Count);
                if (!result.EndOfMessage)
                {
                    continue;
                }
                byte[] frame = message.ToArray();
                message.SetLength(0);
                if (frame.Length < 4)
                {
                    continue;
                }
                sEvent_NetMessageData data = new sEvent_NetMessageData
                {
                    _eventType = (Msg.MsgType)(frame[0] << 24 | frame[1] << 16 | frame[2] << 8 | frame[3]),
                    _eventData = frame.AsSpan(4).ToArray(),
                };
                var queue = Singleton<MessageCenter>.Instance._netMessageDataQueue;
                lock (queue)
                {
                    queue.Enqueue(data);
                }
            }
        }
        catch (Exception e)
        {
            // A link closed on purpose ends here too; only a live one's loss is worth a log.
            if (ws == socket)
            {
                XHLog.Error("WebSocket: receive failed: " + e.Message);
            }
        }
    }

    private static async Task CloseSocket(ClientWebSocket ws)
    {
        try
        {
            await ws.CloseAsync(WebSocketCloseStatus.NormalClosure, "", new CancellationTokenSource(2000).Token).ConfigureAwait(false);
        }
        catch (Exception)
        {
            // Already broken: nothing left to close.
        }
        ws.Dispose();
    }
}
