using System.Collections.Generic;

/// <summary>
/// Game logic events posted through MessageCenter. The payload, when there is one, is noted.
/// </summary>
public enum eGameLogicEventType
{
    AtlasABLoadDone,            // string: the atlas name
    CloseOneKeyLoginPanel,      // int: 0 or 1
    CutBackgroundBack,          // float: seconds spent in the background
    DownLoadCancel,
    EndUpdateLobby,
    ExitCameraToUnity,
    HeadIconUpLoadObsSuccess,   // string
    HotFixFinish,
    NetWorkStateChange,         // bool: connected
    NewestVersionDone,
    ObsUpLoadFail,
    OnBecameInvisible,          // RenderGameobjectData
    OnBecameVisible,            // RenderGameobjectData
    OpenOneKeyLoginPanel,
    RewardAdCheck,              // EventAds
    ScreenOrientation2Landscape,
    ScreenOrientation2Portrait,
    StartLoading,
    StartUpdateLobby,
    TryUseCameraHeadIcon,       // string
    UpdateAllFertilizerNum,     // float
    UpdateAllGoldNum,           // BigVal
    UpdateAllSeedNum,           // float
    UserExit,
}

/// <summary>
/// One frame received from the server: its message type and the protobuf bytes after it.
/// </summary>
public struct sEvent_NetMessageData
{
    public Msg.MsgType _eventType;
    public byte[] _eventData;
}

/// <summary>
/// Game logic events for listeners on the main thread, and the queues that
/// ProcNetMessageData_MainThread drains each frame: server messages (filled by WebSocketManager
/// from its receive thread) and main-thread callbacks. Code that enqueues locks the queue itself.
/// </summary>
public class MessageCenter : Singleton<MessageCenter>
{
    private Dictionary<eGameLogicEventType, Callback_GameLogic_Handle> _gameLogic_EventList = new Dictionary<eGameLogicEventType, Callback_GameLogic_Handle>();
    public Dictionary<Msg.MsgType, Callback_NetMessage_Handle> _netMessage_EventList = new Dictionary<Msg.MsgType, Callback_NetMessage_Handle>();
    public Queue<sEvent_NetMessageData> _netMessageDataQueue = new Queue<sEvent_NetMessageData>();
    public Queue<Callback_MainThread_Handle> _mainThread_EventQueue = new Queue<Callback_MainThread_Handle>();

    public void AddEventListener(eGameLogicEventType type, Callback_GameLogic_Handle handler)
    {
        _gameLogic_EventList.TryGetValue(type, out var handlers);
        _gameLogic_EventList[type] = handlers + handler;
    }

    public void RemoveEventListener(eGameLogicEventType type, Callback_GameLogic_Handle handler)
    {
        if (_gameLogic_EventList.TryGetValue(type, out var handlers))
        {
            _gameLogic_EventList[type] = handlers - handler;
        }
    }

    public void PostEvent(eGameLogicEventType type, object data = null)
    {
        // The handler list is taken before the call, so a handler that removes itself or adds
        // another changes only later posts.
        if (_gameLogic_EventList.TryGetValue(type, out var handlers) && handlers != null)
        {
            handlers(data);
        }
    }

    /// <summary>
    /// Registers a handler for a server message type; ProcNetMessageData_MainThread calls it with
    /// the message bytes.
    /// </summary>
    public void addObserver(Msg.MsgType type, Callback_NetMessage_Handle handler)
    {
        _netMessage_EventList.TryGetValue(type, out var handlers);
        _netMessage_EventList[type] = handlers + handler;
    }
}
