/*
 * Tests that UserInfoNet requests go over the socket and that replies come back to handlers on the
 * engine loop, judged by observer results and captured log lines. The first test boots to login
 * and registers a GetUserInfo observer before any request. It then saves a profile and reads it
 * back, checking the thread the reply arrives on. The second test skips booting, fills
 * MessageCenter's queue directly and steps frames of a hand-made ProcNetMessageData_MainThread.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Google.Protobuf;
using Lib;
using MG004;
using MG004.UserInfo;
using Msg;
using UnityEngine;
using Xunit;

// User info over the WebSocket, and the main-thread dispatch of what comes back.
public class UserInfoNetTests : GameTest
{
    /// <summary>
    /// Captured in the constructor so handler output from the whole test is recorded; RunUntil
    /// polls it for expected lines.
    /// </summary>
    readonly StringWriter log;

    public UserInfoNetTests() => log = CaptureLog();

    [Fact]
    public void InitGetAndHeartReportGoOverTheSocketAndComeBackToTheHandlersOnTheLoop()
    {
        BootToLogin();
        NetUtil.UserToken = "seed-token-1001";
        // The test's own thread; the observer compares against it to show dispatch happened on the
        // loop.
        int loop = Environment.CurrentManagedThreadId;
        ResUserInfo got = null;
        bool onLoop = false;
        Singleton<MessageCenter>.Instance.addObserver(MsgType.GetUserInfo, d =>
        {
            got = WebSocketManager.ProtoBuf_Deserialize<ResUserInfo>(d);
            onLoop = Environment.CurrentManagedThreadId == loop;
        });

        // A blank nickname is refused: ResInitUserInfo's error code reaches CallBack_InitUserInfo.
        UserInfoNet.Instance.UserInfoReq(2, " ", "2016", "7", "h1.png");
        RunUntil(() => log.ToString().Contains("保存信息1"));
        UserInfoNet.Instance.UserInfoReq(2, "Tom", "2016", "7", "h1.png");
        RunUntil(() => log.ToString().Contains("保存信息成功"));

        UserInfoNet.Instance.ReqUserBaseInfo();
        RunUntil(() => got != null);
        Assert.True(onLoop);
        Assert.Equal(0, got.ErrCode);
        Assert.Equal("Tom", got.BaseInfo.NickName);
        // The year and month passed to UserInfoReq come back joined with a day of 01.
        Assert.Equal("2016-7-01", got.BaseInfo.Birthday);
        Assert.Equal("h1.png", got.BaseInfo.HeaderUrl);

        // A heart spent earns a gem: the server's EvNewGemstone reaches CallBack_GemChange.
        UserInfoNet.Instance.ReqUserHeart("course-1");
        RunUntil(() => log.ToString().Contains("接收到服务器宝石消息：1"));
    }

    [Fact]
    public void QueuedMessagesAreHandedOnSevenAFrameAndWaitWhileProcessingIsOff()
    {
        var pump = new GameObject("HallController").AddComponent<ProcNetMessageData_MainThread>();
        var center = Singleton<MessageCenter>.Instance;
        var seen = new List<int>();
        center.addObserver(MsgType.EvNewGemstone, d => seen.Add(WebSocketManager.ProtoBuf_Deserialize<EvNewGemstone>(d).No));
        for (int i = 1; i <= 10; i++)
            center._netMessageDataQueue.Enqueue(new sEvent_NetMessageData { _eventType = MsgType.EvNewGemstone, _eventData = new EvNewGemstone { No = i }.ToByteArray() });

        // One step hands on seven of the ten queued messages, in enqueue order.
        EngineLoop.Step(0.02f);
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7 }, seen);

        pump.SetCanProcessNetMessage(false);
        // With processing off nothing is handed on; the remaining three stay queued for the next
        // step.
        EngineLoop.Step(0.02f);
        Assert.Equal(7, seen.Count);

        pump.SetCanProcessNetMessage(true);
        EngineLoop.Step(0.02f);
        Assert.Equal(new[] { 1, 2, 3, 4, 5, 6, 7, 8, 9, 10 }, seen);
    }
}
