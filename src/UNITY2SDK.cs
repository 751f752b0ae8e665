/*
 * Holds the calls Unity makes into the native layer and the callbacks that come back as strings,
 * most of them empty virtual defaults that a subclass can override. Callbacks parse JSON, or a
 * comma-separated status, and turn the result into MessageCenter events or LoginModel state; a
 * JSON "code" of 1 means success. Start saves the component in the static instance, then initNode
 * sets the game host and Unity logging. initSDK runs once, guarded by LoginModel.IsInitSdk. The
 * two reward-ad callbacks differ only in the Platform value they set, 0 or 1, and
 * CancelLoadRewardAd uses the same values to pick a cancel method.
 */
using System;
using System.Collections.Generic;
using System.Collections;
using UnityEngine;
using LitJson;
using PRIDENO;
using PRIDENO.Utils;
using PRIDENO.Lib;
using MG004.Common;
using MG004.GameScene;
using MG004.Lib;
using ProtoMsg;
//管理器 用于处理Unity与Android和IOS交互相关业务 与具体业务逻辑剥离
public class UNITY2SDK : MonoBehaviour
{
    public static UNITY2SDK instance;

    #region 公共
    public bool _isSetMic = false;
    public virtual void Start()
    {
        // Assigned before initNode so that code reached during initialisation can already use
        // UNITY2SDK.instance; a second component would replace it.
        instance = this;
        initNode();
    }
    public virtual void initNode()
    {
        //设置游戏服务器链接地址
        Define.InitGameHost();
        //设置是否打开Unity日志
        SetUnityDebug();

        // Logged after InitGameHost so the line shows the host that was resolved.
        Debug.Log("UNITY2SDK initNode, Game Host: " + Define.Host);
    }

    /// <summary>
    /// 初始化SDK
    /// </summary>
    public virtual void initSDK()
    {
        // The flag is set before the inits run, so later calls do nothing even if one of them
        // throws.
        if (!Singleton<LoginModel>.Instance.IsInitSdk)
        {
            XHLog.Log("初始化Sdk");
            Singleton<LoginModel>.Instance.IsInitSdk = true;
            InitAliCheck();
            // The other SDK is set up before the native third-party SDKs.
            InitThirdSdk();
        }
    }

    /// <summary>
    /// 初始化原生其他Sdk
    /// </summary>
    public virtual void InitThirdSdk()
    {
        XHLog.Log("初始化原生三方Sdk");
    }

    /// <summary>
    /// 获取渠道名
    /// </summary>
    /// <returns></returns>
    public virtual string GetChannelName()
    {
        // The dictionary indexer throws KeyNotFoundException if CpsID has no entry.
        return ProductSetting.ChannelNameDic[ProductSetting.CpsID];
    }

    /// <summary>
    /// Android初始化友盟统计
    /// </summary>
    public virtual void InitUmeng()
    {
    }

    /// <summary>
    /// 打开loading界面
    /// </summary>
    public void OnOpenWait()
    {
        // The login wait uses an auto-close time of 0, while OnShowWait defaults to 10 seconds.
        WaitingPanel.Show(0f, ShowWaitingLocation.Login);

    }
    public void OnShowWait(float autoCloseTime = 10f, ShowWaitingLocation showWaitingLocation = ShowWaitingLocation.PlayAd)
    {
        WaitingPanel.Show(autoCloseTime, showWaitingLocation);

    }

    /// <summary>
    /// 关闭loading界面
    /// </summary>
    public void OnCloseWait()
    {
        WaitingPanel.Close();
    }
    public void OnHideWait()
    {
        WaitingPanel.Hide();
    }
    #endregion

    #region 登录相关

    /// <summary>
    /// 初始化登录
    /// </summary>
    public virtual void InitLogin()
    {
    }

    /// <summary>
    /// //alicom 检查环境是否可用
    /// </summary>
    public virtual void CheckEnvAvailable()
    {
    }

    /// <summary>
    /// 关闭授权页面
    /// </summary>
    public virtual void QuitLoginPage()
    {
    }

    /// <summary>
    /// 获取协议列表
    /// </summary>
    /// <returns>协议列表字符串</returns>
    public virtual string GetAgreementsJson()
    {
        // Builds {"agreements":[{name},{name,url},{name,url}],"app_type":2,"ui_type":2}; the first
        // agreement carries a name only.
        JsonData agreements = new JsonData();

        JsonData agr1 = new JsonData();
        agr1["name"] = Define.ChildrenPrivacyProtection;
        agreements.Add(agr1);

        JsonData agr2 = new JsonData();
        agr2["name"] = Define.UserLoginAgr;
        agr2["url"] = Define.UserLoginAgrUrl;
        agreements.Add(agr2);

        JsonData agr3 = new JsonData();
        agr3["name"] = Define.UserPrivacyProtection;
        agr3["url"] = Define.UserPrivacyProtectionUrl;
        agreements.Add(agr3);

        JsonData jd = new JsonData();
        jd["agreements"] = agreements;
        jd["app_type"] = 2;
        jd["ui_type"] = 2;//界面UI 类型 0-浅色主题 1-深色主题 2-自定义
        return jd.ToJson();
    }
    //一键登录
    public virtual void AuthLogin()
    {
        // The base opens the Unity one-key login panel through an event instead of calling native
        // code.
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.OpenOneKeyLoginPanel);
    }

    public virtual void startAuthPageFailedCallback(string json)
    {
        // When the native authorisation page fails to open, the same panel-open event is posted as
        // a fallback.
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.OpenOneKeyLoginPanel);
    }

    /// <summary>
    /// 一键登录 授权页面拉起回调
    /// </summary>
    /// <param name="json"></param>
    public virtual void authLoginCallback(string json)
    {
        XHLog.Error("authLoginCallback received");
        JsonData jd = JsonMapper.ToObject(json);

        // The callback needs an integer "code"; only 1 leads to an event, and any other code is
        // ignored.
        int code = (int)jd["code"];
        //code = 1 获取token 成功
        if (1 == code)
        {
            //用户授权登录后回传的信息
            var message = jd["message"].ToString();
            var verifyID = jd["verify_id"].ToString();
            // 0 in this event marks a successful authorisation, and userCancelLoginCallback sends
            // 1 for a cancel.
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.CloseOneKeyLoginPanel , 0);
        }

    }

    /// <summary>
    /// 一键登录 取消按钮等拉起回调
    /// </summary>
    /// <param name="json"></param>
    public virtual void userCancelLoginCallback(string json)
    {
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.CloseOneKeyLoginPanel , 1);
    }

    /// <summary>
    /// 一键登录  用户点击切换登录方式回调
    /// </summary>
    /// <param name="json"></param>
    public virtual void userChangeLoginMethodCallback(string json)
    {
    }

    /// <summary>
    /// 检查环境是否可用回调
    /// </summary>
    /// <param name="json"></param>
    public virtual void envAvailableCallback(string json)
    {
        XHLog.Error("envAvailableCallback: " + json);
        JsonData jd = JsonMapper.ToObject(json);
        // Only code 1 goes on to AuthLogin, which here opens the login panel; any other result
        // posts nothing.
        int code = (int)jd["code"];
        if (1 == code)
        {
            //尝试拉起授权页
            AuthLogin();

        }
    }
    #endregion


    #region 语音转换
    /// <summary>
    /// android IFly初始化
    /// </summary>
    public virtual void IFlySDKInit()
    {
    }
    /// <summary>
    /// Android开始录音
    /// </summary>
    /// <param name="curWord">预期的文字(可为空字符串)</param>
    public virtual void IFlyStartListen(string curWord)
    {
    }
    /// <summary>
    /// Android停止录音
    /// </summary>
    public virtual void IFlyStopListen()
    {
    }
    /// <summary>
    /// 安卓录音回播
    /// </summary>
    /// <param name="path"></param>
    public virtual void IFlyPlayRec(string path)
    {
    }
    /// <summary>
    /// 接受语音驶入结果
    /// </summary>
    /// <param name="returnStr"></param>
    public virtual void ReceiveVoiceResult(string returnStr)
    {

    }
    #endregion

    #region 其他
    /// <summary>
    /// 打开h5
    /// </summary>
    /// <param name="url">h5的url</param>
    /// <param name="title">标题名(默认为空)</param>
    public virtual void ShowWebView(string url, string title = "", string orientation = "1")
    {
    }
    #endregion

    #region 图片上传
    /// <summary>
    /// OBSSDK初始化
    /// </summary>
    public virtual void InitOBSSDK()
    {
        XHLog.Error("----InitOBSSDK-----");
    }

    /// <summary>
    /// 上传资料接口
    /// </summary>
    public virtual void UploadResources(string fileName, string urlName, string customizeStr)
    {
        // The base only logs the request; a real upload must report back through
        // uploadResourcesCallback.
        XHLog.Error("--fileName: " + fileName + "----urlName:" + urlName + "------customizeStr:" + customizeStr);

    }

    /// <summary>
    /// 上传资料图片回调
    /// </summary>
    /// <param name="json"></param>
    public virtual void uploadResourcesCallback(string json)
    {
        JsonData jd = JsonMapper.ToObject(json);
        XHLog.Error("OBS--uploadResourcesCallback--:" + json);
        int code = (int)jd["code"];
        if (1 == code)
        {
            XHLog.Error("OBS  资源上传成功");
            string urlName = jd["urlName"].ToString();
            // customizeStr arrives as a JSON string inside the JSON, so it is parsed a second time
            // to read fileType.
            JsonData customizeStr = JsonMapper.ToObject(jd["customizeStr"].ToString());
            // Only fileType 3, a head icon, posts an event, and it carries the uploaded urlName;
            // types 1 and 2 and unknown types post nothing.
            switch ((int)customizeStr["fileType"])
            {
                case 2:
                    break;
                case 1:
                    string curContent = customizeStr["curContent"].ToString();
                    break;

                case 3:
                    Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.HeadIconUpLoadObsSuccess, urlName);
                    break;
            }
        }
        else
        {
            XHLog.Error("OBS  资源上传失败");
            // Every failure code posts the same ObsUpLoadFail event, with no detail attached.
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.ObsUpLoadFail);
        }
    }
    #endregion

    #region 微信相关（分享、一键加好友、登录接口）

    //唤醒微信（打开微信）
    public virtual void AppJumpToWx()
    {
        //模拟打开微信
        if(canOpenLine())
        {
            // With the base canOpenLine always true, this branch always runs; the else branch
            // shows error message 1007 from config.
            Application.OpenURL("weixin://");
        }
       else
        {
            TipsView.ShowText(Singleton<MG004.Common.CfgModel>.Instance.GetErrMsg(1007));
        }
    }

    public virtual bool canOpenLine()
    {
        return true;
    }

    //唤醒微信（登录）
    public virtual void WechatLogin()
    {

    }

    //微信登录回调
    public virtual void OnWechatLogin(string code)
    {

    }

    /// <summary>
    /// The image and thumbnail bytes are optional and default to null.
    /// </summary>
    public virtual void OnWxSharePic(int scene, byte[] imgData = null, byte[] thumbData = null)
    {

    }

    //copyToClipboard
    public virtual void copyToClipboard(string input)
    {
    }
    public virtual void InitShare()
    {

    }
    /// <summary>
    /// Not virtual, so every platform returns the same three fields: appid, appsecret and
    /// package_name.
    /// </summary>
    public string GetAppInfoJson()
    {
        JsonData jd = new JsonData();
        jd["appid"] = "YOUR_WECHAT_APP_ID";
        jd["appsecret"] = "YOUR_WECHAT_APP_SECRET";
        jd["package_name"] = "com.jalneria.childEn";
        return jd.ToJson();
    }
    public virtual void ShareWeb(string json)
    {

    }
    public virtual void ShareMin(string json)
    {

    }

    public virtual void ShareImage(string json)
    {

    }
    //分享回调
    public virtual void shareCallback(string json)
    {
        XHLog.Error("shareCallback: " + json);
    }
    #endregion

    #region app升级
    public virtual void DownloadApk(string url)
    {
    }
    //下载Apk完成
    public virtual void InstallApk(string filePath)
    {
    }
    #endregion

    #region 推送

    //友盟推送初始化
    public virtual void InitPush()
    {

    }
    //初始化推送结果回调
    public virtual void initPushResultCallback(string json)
    {
        // Only code 1 is logged; any other result is dropped without notice.
        int code = (int)JsonMapper.ToObject(json)["code"];
        if (1 == code)
        {
            XHLog.Error("推送初始化成功......");
            return;
        }
    }

    /// <summary>
    /// 设置标签
    /// </summary>
    public virtual void SetTag(string tag)
    {

    }

    /// <summary>
    /// 删除标签
    /// </summary>
    public virtual void DeleteTag(string tag)
    {

    }

    public virtual void SetAlias(string alias, string type)
    {
    }
    public virtual void RemoveAlias(string alias, string type)
    {
    }

    /// <summary>
    /// 清空所有tag
    /// </summary>
    public virtual void DeleteAllTag()
    {
    }

    /// <summary>
    /// 推送配置回调
    /// </summary>
    /// <param name="json"></param>
    /// "{"code":1,"msg":"set/del alias success","type":"1/2/3/4/5"}"
    public virtual void modifyPushConfigCallback(string json)
    {
        XHLog.Error("DelTagsCallBack:" + json);
        JsonData jd = JsonMapper.ToObject(json);
        int code = (int)jd["code"];
        // Both code and type must be integers; in the base every type from 1 to 5 is a no-op.
        int type = (int)jd["type"];
        if (1 == code)
        {
            switch (type)
            {
                case 1:
                    break;
                case 2:
                    break;
                case 3:
                    break;
                case 4:
                    break;
                case 5:
                    break;
            }
        }
    }

    //获取角标数+推送信息
    public virtual void GetPushMessage()
    {
        XHLog.Error("获取推送内容");
    }
    //推送回调
    public void pushMessageCallback(string json)
    {
        XHLog.Error("推送回调----json : " + json);
    }

    public virtual string GetUmengDeviceToken()
    {
        return "";
    }

    /// <summary>
    /// Stays empty until deviceUniqueIdentifierCallback receives code 1 and stores its message.
    /// </summary>
    public string uuid = "";
    /// <summary>
    /// 获取设备唯一码
    /// </summary>
    public virtual void GetDeviceUniqueIdentifier()
    {
    }

    /// <summary>
    /// 设备唯一码回调
    /// </summary>
    /// <param name="json"></param>
    public virtual void deviceUniqueIdentifierCallback(string json)
    {
        JsonData jd = JsonMapper.ToObject(json);
        int code = (int)jd["code"];
        if (1 == code)
        {
            uuid = jd["message"].ToString();
            XHLog.Log("获取到UUID:" + uuid);
        }
    }
    /// <summary>
    /// 获取设备类型
    /// </summary>
    public virtual string GetPhoneBrand()
    {
        // An empty string is the base answer whenever no native layer supplies a value.
        return "";
    }

    /// <summary>
    /// 主动查询漏单
    /// </summary>
    /// <returns></returns>
    public virtual string GetAllUnhandledReceipts()
    {
        // The base reports no unhandled receipts by returning an empty string.
        return "";
    }

    /// <summary>
    /// 将订单移除本地记录
    /// </summary>
    public virtual void RemoveHandledReceipts(string receipts)
    {

    }


    #endregion

    #region 拍照相关

    //打开拍照界面
    public virtual void OpenCamera()
    {
    }

    //打开相册界面
    public virtual void OpenAlbum()
    {
    }

    private void PicCallFunc(string path)
    {
        // The exit event is posted before the path check, so Unity is told the camera closed even
        // when the user cancelled.
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.ExitCameraToUnity);
        if (path.Equals(""))
        {
            XHLog.Log("取消选择");
            return;
        }
        // A non-empty path is taken as relative to persistentDataPath, e.g. "head.png" becomes
        // persistentDataPath + "/head.png".
        string pic_path = Application.persistentDataPath + "/" + path;
        XHLog.Log("获得图片路径" + pic_path);
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.TryUseCameraHeadIcon, pic_path);
    }
    #endregion

    #region 动态权限
    public virtual System.Collections.IEnumerator Check(PermissionTypes permission, Action<bool> onResult)
    {
        // The base coroutines end at once without calling onResult, so a caller that waits only on
        // the callback gets no answer.
        yield break;
    }

    public virtual System.Collections.IEnumerator Request(PermissionTypes permission, Action<bool> onResult)
    {
        yield break;
    }

    public virtual void Open(PermissionTypes permission)
    {

    }
    #endregion

    #region 广告

    //格物 Banner
    public virtual void LoadGmBanner(string adsId = "")
    {

    }

    public virtual void HideGmBanner()
    {

    }

    //格物 插屏
    public virtual void LoadGmInter(string adsId = "")
    {
        Debug.Log("Load And Show GmInter.");
    }

    //格物 激励视频
    public virtual void LoadGmRewardVideo(string userId, string adsId = "", string extr = "")
    {

    }

    public virtual void OnGmRewardBack(string status)
    {
        // status is "state,adsId,ritId" plus an error code for states 0 and 1, e.g.
        // "0,a1,r1,40001" gives an error event with MsgCode 40001; a state 0 or 1 string with
        // fewer than four fields throws IndexOutOfRangeException.
        var statusValue = status.Split(',');
        Debug.Log("广告回调状态:" + statusValue[0]);
        EventAds eventAds = new EventAds();
        // States 2 and 3 also set NumClick to 1; an unknown state, or an empty string, leaves
        // EventAds at its defaults and still posts it.
        switch (statusValue[0])
        {
            case "0":
                eventAds.Platform = 0;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnError = true;
                eventAds.MsgCode = statusValue[3];//错误码
                eventAds.MsgError = "激励视频广告请求失败";//错误信息
                break;
            case "1":
                eventAds.Platform = 0;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnError = true;
                eventAds.MsgCode = statusValue[3];//错误码
                eventAds.MsgError = "激励视频广告播放失败";//错误信息
                break;
            case "2":
                eventAds.Platform = 0;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnReward = true;
                eventAds.NumClick = 1;
                break;
            case "3":
                eventAds.Platform = 0;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnClick = true;
                eventAds.NumClick = 1;
                break;
            case "4":
                eventAds.Platform = 0;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnClose = true;
                break;
            case "5":
                eventAds.Platform = 0;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnShow = true;
                break;
            default:
                break;
        }
        // The RewardAdCheck event is posted for every status, including unknown ones.
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.RewardAdCheck, eventAds);
    }
    public virtual void CancelGmRewardVideo()
    {
        Debug.Log("取消加载Gromore激励视频");
    }
    //格物 开屏广告
    public virtual void LoadGmSplash(string adsId = "")
    {

    }
    public virtual void ShowGmSplash()
    {

    }

    //TopOn Banner
    public virtual void LoadTpBanner(string adsId = "")
    {

    }

    public virtual void HideTpBanner()
    {

    }

    //TopOn 插屏
    public virtual void LoadTpInter(string adsId = "")
    {

    }

    //TopOn 激励视频
    public virtual void LoadTpRewardVideo(string userId, string adsId = "", string extr = "")
    {

    }
    public virtual void OnTpRewardBack(string status)
    {
        // Parses the same layout as OnGmRewardBack; for example "2,a1,r1" yields OnReward with
        // NumClick 1 and Platform 1.
        var statusValue = status.Split(',');
        Debug.Log("广告回调状态:" + statusValue[0]);
        EventAds eventAds = new EventAds();
        switch (statusValue[0])
        {
            case "0":
                // Platform 1 matches the AdsPlatform value that CancelLoadRewardAd sends to
                // CancelTpRewardVideo.
                eventAds.Platform = 1;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnError = true;
                eventAds.MsgCode = statusValue[3];//错误码
                eventAds.MsgError = "激励视频广告请求失败";//错误信息
                break;
            case "1":
                eventAds.Platform = 1;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnError = true;
                eventAds.MsgCode = statusValue[3];//错误码
                eventAds.MsgError = "激励视频广告播放失败";//错误信息
                break;
            case "2":
                eventAds.Platform = 1;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnReward = true;
                eventAds.NumClick = 1;
                break;
            case "3":
                eventAds.Platform = 1;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnClick = true;
                eventAds.NumClick = 1;
                break;
            case "4":
                eventAds.Platform = 1;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnClose = true;
                break;
            case "5":
                eventAds.Platform = 1;
                eventAds.AdsId = statusValue[1];
                eventAds.RitId = statusValue[2];
                eventAds.OnShow = true;
                break;
            default:
                break;
        }
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.RewardAdCheck, eventAds);
    }
    public virtual void CancelTpRewardVideo()
    {
        Debug.Log("取消加载TopOn激励视频");
    }
    //TopOn 开屏广告
    public virtual void LoadTpSplash(string adsId = "")
    {

    }
    public virtual void ShowTpSplash()
    {

    }
    #endregion

    #region xh原生功能

    //设置Unity日志是否打开
    public virtual void SetUnityDebug()
    {
        // The base enables the Unity logger unconditionally; a subclass can turn it off.
        Debug.unityLogger.logEnabled = true;
    }
    //获取游戏域名（主域名）
    public virtual string GetGameDomain()
    {
        return "";
    }
    //关闭视频广告
    public virtual void CancelLoadRewardAd()
    {
        // 0 cancels the first ad platform and 1 the second, the same values the reward callbacks
        // put in EventAds.Platform; any other value does nothing.
        switch (Singleton<AdController>.Instance.AdsPlatform)
        {
            case 0:
                CancelGmRewardVideo();
                break;
            case 1:
                CancelTpRewardVideo();
                break;
        }
    }

    //加载完成处理
    public virtual void LoadingDoneProc()
    {
    }

    //获取App当前版本
    public virtual string GetCurAppVersion()
    {
        return "";
    }

    //普通提示(系统的toast样式)
    public virtual void GameToastTip(string tips)
    {
        // The base shows the toast through TipsView in Unity instead of a native toast.
        TipsView.ShowText(tips);
    }


    //原生Web页面链接
    public virtual void OpenNativeWeb(string url, string title = "", string userId = "", int type = 0)
    {
        Debug.Log("打开WebView: " + url);
    }

    //保存图像到相册
    public virtual void SaveImgToAlbum(byte[] bytes, string name = "")
    {
    }

    /// <summary>
    /// 广告视频播放，控制背景音乐
    /// </summary>
    /// <param name="rec">0不播背景音乐1播</param>
    public void AdMusicCtrl(int rec = 0)
    {
        // Per the summary, 0 means no background music during the ad and 1 means play it; the
        // value goes straight to MuteMusic.
        Singleton<SetInfoModel>.Instance.MuteMusic(rec);
    }

    //refreshAppUpdate
    public virtual void UpdateApp()
    {
    }

    public virtual void LogoutNative()
    {

    }

    public virtual void LoginCustomerService(string userId)
    {

    }

    public virtual void ContactCustomerService(string name, string phone, string userId, string extr)
    {
    }

    public virtual void OnServiceVisitIdBack(string visitId)
    {
        // Stored in PlayerPrefs under "ServiceVisitId", so it outlives the session and is
        // overwritten by each callback.
        PlayerPrefs.SetString("ServiceVisitId", visitId);
    }

    public virtual void InitYw(string userId)
    {

    }

    public virtual void JumpYwList()
    {
    }

    public virtual void InitJxw(string userId)
    {

    }

    public virtual void JumpJxwList()
    {
    }

    public virtual void JumpDyList(string userId)
    {
    }
    public virtual void JumpXiaoChengXu(string appid, string path)
    {
    }

    //跳转抖音随心看渠道转换
    public virtual void JumpDyEvent(string userId, string url)
    {
    }
    #endregion

    #region 黑产


    //ali
    public virtual void InitAliCheck()
    {
        Debug.Log("Ali Sdk Init.");
    }

    public virtual void GetAliDeviceToken(string userId)
    {
        Debug.Log("Ali Sdk Get DeviceToken.");
    }
    public virtual void GetAliSessionBack(string token)
    {
        // The token is saved in LoginModel before the server risk check is requested, so it is
        // available however the request ends.
        Singleton<LoginModel>.Instance.AliCheckToken = token;
        Singleton<MG004.Login.LoginNet>.Instance.ReqAliRiskCheck(token);
    }

    //td
    public virtual void InitTdSdk(string state)
    {
        Debug.Log("TDFK SDK Init State: " + state);
    }

    public virtual void GetTdBlackBoxBack(string tokens)
    {
        // Needs at least two comma-separated fields: "x,y" stores y and calls ReqTdRiskCheck(y,
        // x), so field 1 is sent first and field 0 second.
        string[] tokenValues = tokens.Split(',');
        Singleton<LoginModel>.Instance.TdBlackBoxToken = tokenValues[1];
        Singleton<MG004.Login.LoginNet>.Instance.ReqTdRiskCheck(tokenValues[1] , tokenValues[0]);
    }
    #endregion
}
