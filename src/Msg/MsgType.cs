namespace Msg
{
    // The message kinds on the WebSocket: each frame starts with this number (big-endian int), then the message bytes.
    public enum MsgType
    {
        InitUserInfo = 1,
        GetUserInfo = 2,
        EvNewGemstone = 3,
        UserHeartTokenReport = 4,
    }
}
