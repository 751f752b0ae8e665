/*
 * Runs on Unity's main thread and drains two queues owned by MessageCenter each frame: main-thread
 * callbacks first, then network messages routed by message type to registered handlers. Each loop
 * has a per-frame cap that grows when more than 200 items are waiting. Dequeues lock the queue,
 * because other threads fill them. SetCanProcessNetMessage pauses network dispatch and leaves
 * messages queued.
 */
using System.Collections.Generic;
using UnityEngine;

public class ProcNetMessageData_MainThread : MonoBehaviour
{
    private bool _canProcessNetMessage = true;
    private Dictionary<Msg.MsgType, Callback_NetMessage_Handle> _netMessage_EventList;
    private Queue<sEvent_NetMessageData> _netMessageDataQueue;
    private Queue<Callback_MainThread_Handle> _mainThread_EventQueue;
    private int timesPerFrame = 0;//每帧处理消息的次数(消息多少决定的)
    private int processTimes = 0;//每帧处理的次数
    private int timesPerFrame_eventQueue = 0;//每帧总的处理消息的次数(消息多少决定的)
    private int processTimes_eventQueue = 0;//每帧处理的总 的次数

    void Awake()
    {
        // These are the MessageCenter's own collections, so items queued there appear here
        // directly.
        _netMessage_EventList = Singleton<MessageCenter>.Instance._netMessage_EventList;
        _netMessageDataQueue = Singleton<MessageCenter>.Instance._netMessageDataQueue;
        _mainThread_EventQueue = Singleton<MessageCenter>.Instance._mainThread_EventQueue;
    }

    void Update()
    {

        while (_mainThread_EventQueue.Count > 0)
        {
            if (_mainThread_EventQueue.Count > 200)
            {
                timesPerFrame_eventQueue = 12;
            }
            else
            {
                timesPerFrame_eventQueue = 6;
            }
            // The counter is checked before incrementing, so a cap of 6 lets 7 callbacks run and a
            // cap of 12 lets 13 run. The counter is reset only when the cap is hit, so a frame
            // that empties the queue early carries its count into the next frame.
            if (processTimes_eventQueue <= timesPerFrame_eventQueue)
            {
                processTimes_eventQueue++;
            }
            else
            {
                processTimes_eventQueue = 0;
                break;
            }
            Callback_MainThread_Handle netMessageHandle;
            lock (_mainThread_EventQueue)
            {
                netMessageHandle = _mainThread_EventQueue.Dequeue();
            }
            if (netMessageHandle != null)
            {
                netMessageHandle();
            }
        }
        while (_netMessageDataQueue.Count > 0)
        {
            if (_netMessageDataQueue.Count > 200)
            {
                timesPerFrame = 12;
            }
            else
            {
                timesPerFrame = 6;
            }
            if (processTimes <= timesPerFrame)
            {
                processTimes++;
            }
            else
            {
                processTimes = 0;
                // Uses return rather than break because nothing follows this loop.
                return;
            }
            // While paused, nothing is dequeued, so pending messages keep their order until
            // dispatch is enabled again.
            if (_canProcessNetMessage)
            {
                sEvent_NetMessageData netMessageData;
                lock (_netMessageDataQueue)
                {
                    netMessageData = _netMessageDataQueue.Dequeue();
                }
                Callback_NetMessage_Handle netMessageHandle;
                // Messages with no handler for their type are dequeued and dropped.
                if (_netMessage_EventList.TryGetValue(netMessageData._eventType, out netMessageHandle))
                {
                    netMessageHandle(netMessageData._eventData);
                }
            }
            else
            {
                return;
            }
        }
    }
    public void SetCanProcessNetMessage(bool can = true)
    {
        _canProcessNetMessage = can;
    }
}
