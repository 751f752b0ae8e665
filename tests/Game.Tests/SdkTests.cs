/*
 * Drives the native SDK bridge by sending callback methods by name to the "(SDK_CONNECT)" object,
 * the way the device does, and checks what reaches the game: reward-ad callbacks through
 * AdController, login, upload, device id and push answers posted on MessageCenter or kept on
 * UNITY2SDK, permission and camera requests, risk tokens on LoginModel, and the forced app update
 * panel. Log output is captured for each test so calls to the device can be checked as text.
 */
using System;
using System.Collections.Generic;
using System.IO;
using Lib;
using MG004;
using MG004.Common;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;
using Xunit;

// The SDK bridge's native callbacks, sent as the device sends them to "(SDK_CONNECT)".
public class SdkTests : GameTest
{
    readonly StringWriter log;

    public SdkTests() => log = CaptureLog();

    /// <summary>
    /// SendMessage calls the named method on the object's components with the string argument.
    /// </summary>
    static void Native(string method, string arg) => GameObject.Find("(SDK_CONNECT)").SendMessage(method, arg);

    /// <summary>
    /// Subscribes to each type and records it with its payload in posting order.
    /// </summary>
    List<(eGameLogicEventType, object)> Listen(params eGameLogicEventType[] types)
    {
        var posted = new List<(eGameLogicEventType, object)>();
        foreach (var t in types)
            Singleton<MessageCenter>.Instance.AddEventListener(t, d => posted.Add((t, d)));
        return posted;
    }

    [Fact]
    public void RewardAdAnswersReachAdControllersRewardOrErrorCallbackOnce()
    {
        BootToLogin();
        var btn = new GameObject("Btn");
        var image = btn.AddComponent<Image>();
        var rewards = new List<string>();
        int errors = 0;
        // The tag marks rewards from a second tap, which must never appear.
        void Show(string tag = "") => AdController.Instance.ShowRewardAd(AdsEnum.Arrest, btn, (ad, rit) => rewards.Add(tag + ad + "/" + rit), () => errors++);

        // As AddCatchTimesPanel calls it; the device's own answers (shown, rewarded, closed) follow a frame later.
        Show();
        // The button stops taking raycasts while an ad runs.
        Assert.False(image.raycastTarget);
        Show("second tap:"); // ignored while the first ad runs
        // A leading 2 with ad and rit ids gives the reward callback once.
        Native("OnGmRewardBack", "2,ad-1,rit-1");
        RunFor(1);
        Assert.Equal(new[] { "ad-1/rit-1" }, rewards);

        Show();
        // A leading 0 gives the error callback and frees the button.
        Native("OnGmRewardBack", "0,ad-2,rit-2,40020");
        RunFor(1);
        Assert.Equal(1, errors);
        Assert.True(image.raycastTarget);
        Assert.Single(rewards);

        // TopOn: the whole round through the device (ShowTpRewardAd → OnTpRewardBack).
        AdController.Instance.AdsPlatform = 1;
        Show();
        RunUntil(() => rewards.Count == 2);
        Assert.Equal(1, errors);
    }

    [Fact]
    public void LoginUploadDeviceIdAndPushCallbacksPostOrKeepWhatTheyCarry()
    {
        BootToLogin();
        var posted = Listen(eGameLogicEventType.CloseOneKeyLoginPanel, eGameLogicEventType.HeadIconUpLoadObsSuccess, eGameLogicEventType.ObsUpLoadFail);
        var sdk = UNITY2SDK.instance;
        log.GetStringBuilder().Clear();

        Native("authLoginCallback", "{\"code\":1,\"message\":\"tok\",\"verify_id\":\"v1\"}");
        Native("authLoginCallback", "{\"code\":0}");
        // Only the code 0 answer posts CloseOneKeyLoginPanel, with 0 as its payload.
        Assert.Equal(new[] { (eGameLogicEventType.CloseOneKeyLoginPanel, (object)0) }, posted);

        // An available environment brings up the native one-key login page with the agreements.
        Native("envAvailableCallback", "{\"code\":0}");
        // Code 0 opens no login page; code 1 calls authLogin with the agreements, seen in the log.
        Assert.DoesNotContain(".authLogin(", log.ToString());
        Native("envAvailableCallback", "{\"code\":1}");
        Assert.Contains(".authLogin({\"agreements\":", log.ToString());

        sdk.UploadResources("/tmp/head.png", "/head/a.png", "{\"fileType\":3}");
        sdk.GetDeviceUniqueIdentifier();
        sdk.SetTag("vip");
        RunUntil(() => posted.Count == 2 && sdk.uuid != "");
        // The upload posts a path with a number added before the extension.
        Assert.Matches(@"^com\.xhgame\.hxjenglish/UsersData/head/a\(\d+\)\.png$", (string)posted[1].Item2);
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, sdk.uuid);
        Native("uploadResourcesCallback", "{\"code\":0}");
        Assert.Equal(eGameLogicEventType.ObsUpLoadFail, posted[2].Item1);
        // A code 0 answer leaves the uuid already set.
        Native("deviceUniqueIdentifierCallback", "{\"code\":0}");
        Assert.Equal(SystemInfo.deviceUniqueIdentifier, sdk.uuid);

        RunFor(0.2f); // the push config answer has come in too
        Assert.Contains("DelTagsCallBack:", log.ToString());
        Assert.DoesNotContain("Exception", log.ToString());
    }

    [Fact]
    public void PermissionChecksRequestsAndTheCameraReachTheDeviceAndAnswer()
    {
        BootToLogin();
        var sdk = UNITY2SDK.instance;
        var posted = Listen(eGameLogicEventType.ExitCameraToUnity, eGameLogicEventType.TryUseCameraHeadIcon);
        var results = new List<string>();
        EngineLoop.Post(() =>
        {
            sdk.StartCoroutine(sdk.Check(PermissionTypes.Camera, r => results.Add("camera:" + r)));
            sdk.StartCoroutine(sdk.Request(PermissionTypes.Mic, r => results.Add("mic:" + r)));
            sdk.StartCoroutine(sdk.Request(PermissionTypes.Storage, r => results.Add("storage:" + r))); // refused: Mic waits
            sdk.OpenCamera();
        });
        // Two permission results and both camera events.
        RunUntil(() => results.Count == 2 && posted.Count == 2);
        RunFor(0.2f);

        Assert.Equal(new[] { "camera:True", "mic:True" }, results);
        Assert.Contains("PermissionPluginForAndroid request running !", log.ToString());
        Assert.Equal(eGameLogicEventType.ExitCameraToUnity, posted[0].Item1);
        Assert.Equal(eGameLogicEventType.TryUseCameraHeadIcon, posted[1].Item1);
        // The camera event carries the path of a file that exists.
        Assert.True(File.Exists((string)posted[1].Item2));
    }

    [Fact]
    public void RiskTokensFromTheDeviceAreKeptAndCheckedWithTheServer()
    {
        BootToLogin();
        NetUtil.UserToken = "seed-token-1001";
        CfgModel.Instance.mInfoGameParams.data.is_td_risk = true; // the server's switch for the TD check

        // Ali token → ali_risk_v2 passes → TD SDK started → its black box comes back as "state,token".
        UNITY2SDK.instance.GetAliDeviceToken("1001");
        // The second token arrives last, so waiting for it covers both.
        RunUntil(() => LoginModel.Instance.TdBlackBoxToken != null);
        Assert.Equal("standin-ali-session", LoginModel.Instance.AliCheckToken);
        Assert.Equal("standin-td-blackbox", LoginModel.Instance.TdBlackBoxToken);
    }

    [Fact]
    public void AnOlderAppGetsTheUnclosableUpdatePanelThatTheNativeApkDownloadFills()
    {
        Environment.SetEnvironmentVariable("GAME_APP_VERSION", "0.0.0"); // older than the server's app
        BootStartScene();
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.UIUpdatePanel);
        var panel = (MarketUpdatePanel)UIManager.GetInstance.getTopPanel();
        // No close button: the update cannot be skipped.
        Assert.False(panel.CloseBtn.activeSelf);

        // Tapping update hides the button and shows progress, which fills to 100%.
        ExecuteEvents.Click(panel.UpdateBtn);
        Assert.False(panel.UpdateBtn.activeSelf);
        Assert.True(panel.ProcNode.activeSelf);
        RunUntil(() => panel.TxtProc.text == "100%");
        Assert.Equal(1f, panel.ImgProc.fillAmount);
    }
}
