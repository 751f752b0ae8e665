/*
 * Fulfils the same SDK overrides without native code. Callbacks are answered at once with local
 * values, URLs open in the system browser, images are saved to persistent storage, and rewarded-ad
 * requests immediately post a completed-reward event. Splash and interstitial calls do nothing or
 * only log.
 */
using MG004.Lib;
using UnityEngine;
using PRIDENO.Lib;

public class PCSDK : UNITY2SDK
{
    public override void Start()
    {
        base.Start();
    }

    public override void initNode()
    {
        // Stores the fixed version from GetCurAppVersion before the base class initializes.
        Define.CurAppVersion = GetCurAppVersion();
        base.initNode();
    }
    
    public override void initSDK()
    {
        base.initSDK();
    }

    public override void CheckEnvAvailable()
    {
        // Reports code 0 to envAvailableCallback straight away.
        envAvailableCallback("{\"code\":0,\"message\":\"失败\"}");
    }

    public override void GetDeviceUniqueIdentifier()
    {
        // Answers with {"code":1,"message":<Unity device id>} through the same callback that
        // native platforms use.
        LitJson.JsonData jd = new LitJson.JsonData();
        jd["code"] = 1;
        jd["message"] = SystemInfo.deviceUniqueIdentifier;
        deviceUniqueIdentifierCallback(jd.ToJson());
    }

    public override void ShowWebView(string url, string title = "", string orientation = "1")
    {
        Application.OpenURL(url);
    }

    public override void WechatLogin()
    {
        // Logs in through the Apple ID request path with a random 26-character identifier. The
        // delegate passed in re-enables the login button.
        MG004.Login.LoginNet.Instance.ReqLoginAppleId(DataUtil.RandomString(26), "", delegate
        {
            MG004.Login.LoginController.Instance.ActiveLoginBtn();
        });
    }

    public override string GetCurAppVersion()
    {
        return "0.0.6";
    }

    public override string GetGameDomain()
    {
        return Define.Domain;
    }

    public override void UpdateApp()
    {
        Application.OpenURL(MG004.Common.CfgModel.Instance.mInfoGameParams.data.is_update_apk);
    }

    public override void ShareWeb(string json)
    {
        shareCallback(json);
    }

    public override void SaveImgToAlbum(byte[] bytes, string fileName)
    {
        // Appends ".png" to the given name and saves the bytes through IOHelper.
        IOHelper.SaveDataPersistent(bytes, fileName + ".png");
        TipsView.ShowText("PC端保存成功");
    }


    public override void LoadGmBanner(string adsId = "")
    {
        Debug.Log("LoadGmBanner");
    }

    public override void HideGmBanner()
    {
        Debug.Log("HideGmBanner");
    }

    public override void LoadGmInter(string adsId = "")
    {
        Debug.Log("显示插屏");
    }

    public override void LoadGmRewardVideo(string userId, string adsId = "", string extr = "")
    {
        Debug.Log("LoadGmRewardVideo");
        // Posts a RewardAdCheck event as a completed reward with one click. Platform 0 is used
        // here and 1 in LoadTpRewardVideo.
        EventAds ev = new EventAds();
        ev.Platform = 0;
        ev.AdsId = "YOUR_GM_REWARD_AD_ID";
        ev.OnReward = true;
        ev.NumClick = 1;
        MessageCenter.Instance.PostEvent(eGameLogicEventType.RewardAdCheck, ev);
    }

    public override void LoadGmSplash(string adsId = "")
    {
    }

    public override void ShowGmSplash()
    {
    }

    public override void LoadTpBanner(string adsId = "")
    {
        Debug.Log("LoadTpBanner");
    }

    public override void HideTpBanner()
    {
        Debug.Log("HideTpBanner");
    }

    public override void LoadTpInter(string adsId = "")
    {
    }

    public override void LoadTpRewardVideo(string userId, string adsId = "", string extr = "")
    {
        Debug.Log("LoadTpRewardVideo");
        EventAds ev = new EventAds();
        ev.Platform = 1;
        ev.AdsId = "YOUR_TP_REWARD_AD_ID";
        ev.OnReward = true;
        ev.NumClick = 1;
        MessageCenter.Instance.PostEvent(eGameLogicEventType.RewardAdCheck, ev);
    }

    public override void LoadTpSplash(string adsId = "")
    {
    }

    public override void ShowTpSplash()
    {
    }

    public override void SetUnityDebug()
    {
        Debug.unityLogger.logEnabled = true;
    }

    //开屏广告只需调用此函数即可
    public override void LoadingDoneProc()
    {
        Debug.Log("加载开屏");
        // Loads the game map immediately, because there is no splash to wait for.
        MG004.Login.LoginController.Instance.LoadGameMap();
    }
}
