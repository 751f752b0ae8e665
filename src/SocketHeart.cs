/*
 * Holds heartbeat timestamps and a send flag as static fields, shared by every caller; the
 * component has no behaviour.
 */
using System;
using UnityEngine;

public class SocketHeart : MonoBehaviour
{
    public static DateTime LastSendHeartTime;    // 最新发送心跳时间点
    public static DateTime LastReceiveTime;      // 最新收到服务端消息时间点
    public static bool IsCanSend = false;
}
