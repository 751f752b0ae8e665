/// <summary>
/// Shared enums, delegate types and a small struct used across the game. They cover ad kinds, asset
/// and download states, map themes, touch and swipe input, tracking ids and trading modes, plus
/// callback signatures that carry an object, raw bytes, a progress float or nothing.
/// </summary>
public enum AdsEnum
{
    ReceiveCoin,
    Sun,
    Cloud,
    Offline,
    Zhuanpan,
    Radar,
    Bomb,
    Arrest,
    HamsterCoin,
}

public enum AssetState : byte
{
    None,
    Loading,
    Finish,
}

public delegate void Callback_GameLogic_Handle(object _data);
public delegate void Callback_MainThread_Handle();
public delegate void Callback_NetMessage_Handle(byte[] _data);
public delegate void DownLoadCallBack();
public delegate void DownloadProgressCallback(float progress);

public enum DownloadState
{
    Start,
    Error,
    Finish,
}

public delegate void DownloadStateCallback(DownloadState downloadState, object o = null);

public enum GuideType
{
    Rect,
    Circle,
}

public enum MapModelChoose
{
    Grass,
    Volcano,
    Desert,
    Ice,
}

internal enum MatchState
{
    /// <summary>
    /// The values work as bit flags: HasSymbolAndMatch is 3, the bitwise OR of HasSymbol (1) and
    /// HasMatch (2), so a test against either flag also matches the combined value.
    /// </summary>
    HasSymbol = 1,
    HasMatch = 2,
    HasSymbolAndMatch = 3,
}

public delegate void NetErrorDelegate();

public enum RenderGameobjectType
{
    DoodleJumpPlayer,
    DoodleJumpRedtile,
    DoodleJumpBluetile,
    DoodleJumpYellowtile,
    None,
}

public enum SceneAddBuffType
{
    free_watch_num,
    coin,
    seed,
    harvest_num,
}

public enum ShowWaitingLocation
{
    Login,
    Pay,
    PlayAd,
    Panel,
}

public struct SwipeAxisValue
{
    public float axisX;
    public float axisY;
}

public enum SwitchLeveUp
{
    x1,
    x10,
    BigLeve,
    max,
}

public enum TouchType
{
    TOUCH_BEGIN,
    TOUCH_MOVE,
    TOUCH_END,
}

public enum TrackMsgID
{
    /// <summary>
    /// The values are explicit and out of order (101, 302, 103, 104), so moving a member does not
    /// change its number, and no value is implied by position.
    /// </summary>
    ComeInHomeLand = 101,
    OnClickBuyGoods = 302,
    ComeInSystemClassShop = 103,
    ComeInCourseLink = 104,
}

public enum TradingDealOrderEnum
{
    MySell,
    MyBuy,
}

public enum TradingModeEnum
{
    Sealing,
    Buying,
}

public enum TradingTypeEnum
{
    Crop,
    Map,
    Fertilizer,
}
