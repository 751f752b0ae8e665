/*
 * Bridges the game's platform SDK calls to native Android code by calling Java methods on the
 * Unity player's current activity. Most overrides forward their arguments to a Java method and
 * return what it gives back. Results that arrive later come back through the public On… and
 * Update… methods, or through the permission handlers that fill a shared dictionary. The Check and
 * Request coroutines wait on that dictionary. initNode must run first, because every other call
 * goes through the activity references it sets.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using MG004.Lib;
using MG004.Main;
using UnityEngine;
using PRIDENO.Lib;

/// <summary>
/// Android implementation of UNITY2SDK; each override is a thin wrapper over a Java method of the
/// same or similar name on the activity.
/// </summary>
public class AndroidSDK : UNITY2SDK
{
    /// <summary>
    /// Set in initNode from UnityPlayer.currentActivity; calls made before initNode find it null.
    /// </summary>
    private AndroidJavaObject currentActivity;
    /// <summary>
    /// These three fields are assigned the same activity object as currentActivity in initNode, so
    /// voice, camera and permission calls all reach one Java object.
    /// </summary>
    private AndroidJavaObject STVoiceActivity;
    private AndroidJavaObject currentActivity3;
    private AndroidJavaObject permissionActivity;
    
    private string appKey = "YOUR_APP_KEY";
    /// <summary>
    /// Passed to the native initLogin call by InitLogin.
    /// </summary>
    private string secretKey = "YOUR_LOGIN_SECRET_KEY";
    private string umengMessageSecret = "YOUR_UMENG_MESSAGE_SECRET";

    /// <summary>
    /// Android manifest permission names, used as Java arguments and also as PlayerPrefs keys by
    /// Check.
    /// </summary>
    private const string PermissionCamera = "android.permission.CAMERA";
    private const string PermissionLocation = "android.permission.ACCESS_FINE_LOCATION";
    private const string PermissionStorage = "android.permission.WRITE_EXTERNAL_STORAGE";
    private const string PermissionRECORD = "android.permission.RECORD_AUDIO";
    private const string PermissionPhoneState = "android.permission.READ_PHONE_STATE";
    
    /// <summary>
    /// True while a Request coroutine waits for a native answer, so at most one permission request
    /// is outstanding.
    /// </summary>
    bool _isRequestRunning;
    /// <summary>
    /// Holds permission answers keyed by permission string; the two permission handlers add entries
    /// and Request removes each entry after reading it.
    /// </summary>
    readonly Dictionary<string, bool> _permissionResult = new Dictionary<string, bool>();

    public override void Start()
    {
        base.Start();
    }

    public override void initNode()
    {
        // Reads the static currentActivity field of UnityPlayer. Define.CurAppVersion is set
        // before base.initNode, so the base class can already read the native version name.
        AndroidJavaClass jc = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        currentActivity = jc.GetStatic<AndroidJavaObject>("currentActivity");
        STVoiceActivity = currentActivity3 = permissionActivity = currentActivity;
        Define.CurAppVersion = GetCurAppVersion();
        base.initNode();
    }

    public override void InitThirdSdk()
    {
        base.InitThirdSdk();
        currentActivity.Call("isAgree");
    }

    public override void InitLogin()
    {
        currentActivity.Call("initLogin", secretKey);
    }

    public override void CheckEnvAvailable()
    {
        currentActivity.Call("checkEnvAvailable");
    }

    public override void QuitLoginPage()
    {
        currentActivity.Call("quitLoginPage");
    }

    public override void AuthLogin()
    {
        string args = GetAgreementsJson();
        currentActivity.Call("authLogin", args);
    }

    public override void IFlySDKInit()
    {
        STVoiceActivity.Call("initVoice");
    }


    public override void IFlyStartListen(string curWord)
    {
        STVoiceActivity.Call("startListen", curWord);
    }

    public override void IFlyStopListen()
    {
        STVoiceActivity.Call("stopListen");
    }

    public override void IFlyPlayRec(string path)
    {
        STVoiceActivity.Call("playRec", path);
    }



    public override void ShowWebView(string url, string title = "", string orientation = "1")
    {
        currentActivity.Call("showWebView",url, title, orientation);
    }

    public override bool canOpenLine()
    {
        // Looks up the activity again through UnityPlayer instead of using the field, so this
        // works even before initNode has run.
        AndroidJavaObject up = new AndroidJavaClass("com.unity3d.player.UnityPlayer");
        AndroidJavaObject currentActivity = up.GetStatic<AndroidJavaObject>("currentActivity");
        AndroidJavaObject packageManager = currentActivity.Call<AndroidJavaObject>("getPackageManager");
        // getInstalledPackages(0) returns a Java List of PackageInfo. The loop walks it by index
        // and stops at the first packageName equal to the fixed name, which makes the method
        // return true.
        AndroidJavaObject installedPackages = packageManager.Call<AndroidJavaObject>("getInstalledPackages", 0);
        int size = installedPackages.Call<int>("size");
        for (int i = 0; i < size; i++)
        {
            AndroidJavaObject packageInfo = installedPackages.Call<AndroidJavaObject>("get", i);
            string packageNames = packageInfo.Get<string>("packageName");
            if (packageNames.CompareTo("com.tencent.mm") == 0)
            {
                // 手机有这apk
                return true;
            }
        }

        return false;
    }
    
    public override void WechatLogin()
    {
        currentActivity.Call("LoginWechat", "");
    }

    /// <summary>
    /// str is "state,payload" from native code. For example, "0,abc" logs the grant and passes
    /// "abc" to LoginWeChat, while any other state re-enables the login button and closes the
    /// waiting panel. Text without a comma makes strs[1] throw.
    /// </summary>
    public override void OnWechatLogin(string str)
    {
        string[] strs = str.Split(',');

        string state = strs[0];

        if (state == "0")
        {
            Debug.Log("微信登录,用户已授权:" + strs[1]);
            MG004.Login.LoginController.Instance.LoginWeChat(strs[1]);
        }
        else
        {
            Debug.Log("微信登录," + strs[1]);
            MG004.Login.LoginController.Instance.ActiveLoginBtn();
            WaitingPanel.Close();
        }
    }

    public override void OnWxSharePic(int scene, byte[] imgData = null, byte[] thumbData = null)
    {
        // The array is expanded into five Java arguments: scene, image bytes, thumbnail bytes, a
        // receiver object name and a callback method name.
        object[] shareImg = new object[]{scene, imgData, thumbData, "gameObject", "ShareImage_Callback"};
        currentActivity.Call("WXShareImage", shareImg);
    }

    public override void copyToClipboard(string input)
    {
        currentActivity.Call("copyToClipboard", input);
    }

    public override void InitShare()
    {
        // Builds the app-info JSON through the base class and hands it to the native initShare.
        string appInfoJson = GetAppInfoJson();
        XHLog.Error("initSahre + josn:" + appInfoJson);
        currentActivity.Call("initShare",appInfoJson);
    }

    public override void ShareWeb(string json)
    {
        currentActivity.Call("shareWeb", json);
    }

    public override void ShareImage(string json)
    {
        currentActivity.Call("shareImage", json);
    }

    public override void InitOBSSDK()
    {
        string accessKey = "YOUR_OBS_ACCESS_KEY";
        // This local secretKey hides the field of the same name inside this method only.
        string secretKey = "YOUR_OBS_SECRET_KEY";
        string endpoint = "obs.cn-east-3.myhuaweicloud.com"; //域名
        string bucketName = "houxiaoji";
        currentActivity.Call("initOBSSDK", accessKey, secretKey, endpoint, bucketName);
    }

    /// <summary>
    /// Makes the remote name unique by adding a timestamp before the extension. For example,
    /// urlName "/a/b.mp3" gets the fixed prefix, the extension ".mp3" is found, and "(12345)" is
    /// inserted before its last occurrence, which gives "…/a/b(12345).mp3".
    /// </summary>
    public override void UploadResources(string fileName, string urlName, string customizeStr)
    {
        urlName = "com.xhgame.hxjenglish/UsersData" + urlName;
        string lexname = System.IO.Path.GetExtension(urlName);
        urlName = urlName.Insert(urlName.LastIndexOf(lexname), "(" + TimeUtil.GetTimestamp() + ")");
        XHLog.Error("---fileName:" + fileName + "---urlName:" + urlName + "---customizeStr:" + customizeStr);
        currentActivity.Call("uploadResources", fileName, urlName, customizeStr);
    }

    public override void DownloadApk(string url)
    {
        // The directory under persistentDataPath is created if it is missing, and the APK always
        // uses the same file name there, so a new download goes to the same path.
        string dirPath = Application.persistentDataPath + "/apkDir";
        XHLog.Error("-- downloadApk ----url:" + url + "-------dirPath:" + dirPath);
        if (!System.IO.Directory.Exists(dirPath))
        {
            System.IO.Directory.CreateDirectory(dirPath);
        }

        string path = dirPath + "/hxjEnglish.apk";

        currentActivity.Call("downloadApk", url, path);
    }

    public override void InstallApk(string path)
    {
        XHLog.Error("InstallApk - path:" + path);
        currentActivity.Call("installApk", path);
    }


    public override void SetTag(string _tag)
    {
        XHLog.Error("添加标签 ：" + _tag);
        currentActivity.Call("setTag", _tag);
    }

    public override void DeleteTag(string _tag)
    {
        XHLog.Error("删除标签 ：" + _tag);
        currentActivity.Call("deleteTag", _tag);
    }

    public override void DeleteAllTag()
    {
        XHLog.Error("删除所有标签");
        currentActivity.Call("deleteAllTag");
    }

    public override void SetAlias(string alias, string type)
    {
        XHLog.Error("添加别名 alias：" + alias + "type：" + type);
        currentActivity.Call("setAlias", alias, type);
    }

    public override void RemoveAlias(string alias, string type)
    {
        XHLog.Error("删除别名 alias：" + alias + "type：" + type);
        currentActivity.Call("removeAlias", alias, type);
    }

    public override void GetPushMessage()
    {
        currentActivity.Call("pushMessage");
    }

    public override string GetUmengDeviceToken()
    {
        // Synchronous Java call whose string result is logged and returned unchanged.
        string ret = currentActivity.Call<string>("getUmengDeviceToken");
        XHLog.Error("---GetUmengDeviceToken--- " + ret);
        return ret;
    }

    public override void GetDeviceUniqueIdentifier()
    {
        currentActivity.Call("getDeviceUniqueIdentifier");
    }

    IEnumerator CheckPhoneStatePermission()
    {
        bool isCheckSuccess = false;
        yield return UNITY2SDK.instance.Check(PermissionTypes.PhoneState, (result) =>
        {
            isCheckSuccess = result;
        });
        if (isCheckSuccess)
        {
            XHLog.Log("获取权限");
            currentActivity.Call("getDeviceUniqueIdentifier");
        }
    }

    public override string GetPhoneBrand()
    {
        string ret = currentActivity.Call<string>("getPhoneBrand");
        XHLog.Error("-----GetPhoneBrand----- " + ret);
        return ret;
    }

    public override void OpenCamera()
    {
        currentActivity3.Call("TakePhoto");
    }

    public override void OpenAlbum()
    {
        currentActivity3.Call("TakePhotoLibory");
    }


    /// <summary>
    /// Maps the permission to its Android name. Gallery reports true and unknown values report
    /// false, both without any native call. If the permission is not granted and it has not been
    /// denied before, Check asks for it through Request. Otherwise it reports the current state.
    /// </summary>
    public override IEnumerator Check(PermissionTypes permission, Action<bool> onResult)
    {
        string permissionString = string.Empty;
        switch (permission)
        {
            case PermissionTypes.Camera:
                permissionString = PermissionCamera;
                break;
            case PermissionTypes.Gallery:
                onResult?.Invoke(true);
                yield break;
            case PermissionTypes.Location:
                permissionString = PermissionLocation;
                break;
            case PermissionTypes.Storage:
                permissionString = PermissionStorage;
                break;
            case PermissionTypes.Mic:
                permissionString = PermissionRECORD;
                break;
            case PermissionTypes.PhoneState:
                permissionString = PermissionPhoneState;
                break;
            default:
                Debug.LogErrorFormat("{0} is undefined.", permission);
                onResult?.Invoke(false);
                yield break;
        }

        // checkSelfPermission is called as a static Java method on the activity's class.
        bool result = permissionActivity.CallStatic<bool>("checkSelfPermission", permissionString);
        // The PlayerPrefs flag, keyed by the permission string, is set to 1 after a denied
        // request. Later checks then skip the prompt and report false straight away.
        if (!result && PlayerPrefs.GetInt(permissionString, 0) == 0)
        {
            yield return Request(permission, (isRequestSuccess) =>
            {
                if (!isRequestSuccess)
                {
                    PlayerPrefs.SetInt(permissionString, 1);
                }

                onResult?.Invoke(isRequestSuccess);
            });
        }
        else
        {
            onResult?.Invoke(result);
        }
    }

    /// <summary>
    /// If another request is still running, this returns without ever invoking onResult, so a
    /// caller that waits for the callback gets no answer.
    /// </summary>
    public override IEnumerator Request(PermissionTypes permission, Action<bool> onResult)
    {
        if (_isRequestRunning)
        {
            Debug.LogError("PermissionPluginForAndroid request running !");
            yield break;
        }

        string permissionString = string.Empty;
        switch (permission)
        {
            case PermissionTypes.Camera:
                permissionString = PermissionCamera;
                break;
            case PermissionTypes.Gallery:
                onResult?.Invoke(true);
                yield break;
            case PermissionTypes.Location:
                permissionString = PermissionLocation;
                break;
            case PermissionTypes.Storage:
                permissionString = PermissionStorage;
                break;
            case PermissionTypes.Mic:
                permissionString = PermissionRECORD;
                break;
            case PermissionTypes.PhoneState:
                permissionString = PermissionPhoneState;
                break;
            default:
                Debug.LogErrorFormat("{0} is undefined.", permission);
                onResult?.Invoke(false);
                yield break;
        }

        // Sends the request to native code, then waits until OnRequestPermissionSuccessed or
        // OnRequestPermissionFailed stores an answer under the same permission string.
        permissionActivity.CallStatic("requestSelfPermission", permissionString);
        _isRequestRunning = true;

        yield return new WaitUntil(() => _permissionResult.ContainsKey(permissionString));

        // The entry is removed after it is read, so the next request for the same permission waits
        // for a fresh answer.
        onResult?.Invoke(_permissionResult[permissionString]);
        _permissionResult.Remove(permissionString);
        _isRequestRunning = false;
    }

    public override void Open(PermissionTypes permission)
    {
        permissionActivity.CallStatic("openSelfPermission");
    }

    /// <summary>
    /// Records a granted answer for Request to pick up. Dictionary.Add throws if an unread answer
    /// for the same permission is already stored.
    /// </summary>
    void OnRequestPermissionSuccessed(string permissionString)
    {
        XHLog.Log("AndroidSDK接收到权限回包:" + permissionString);
        _permissionResult.Add(permissionString, true);
    }

    /// <summary>
    /// Records a denied answer. It pairs with OnRequestPermissionSuccessed and has the same
    /// duplicate-key rule.
    /// </summary>
    void OnRequestPermissionFailed(string permissionString)
    {
        XHLog.Log("AndroidSDK接收到权限回包:" + permissionString);
        _permissionResult.Add(permissionString, false);
    }

    public override void LoadGmBanner(string adsId = "")
    {
        Debug.Log("LoadGmBanner");
        currentActivity.Call("LoadGmBanner", adsId);
    }

    public override void HideGmBanner()
    {
        Debug.Log("HideGmBanner");
        currentActivity.Call("HideGmBanner");
    }

    public override void LoadGmInter(string adsId = "")
    {
        currentActivity.Call("ShowGmFullScreen", adsId);
    }

    public override void LoadGmRewardVideo(string userId, string adsId = "", string extr = "")
    {
        currentActivity.Call("ShowGmRewardAd", userId, adsId, extr);
    }

    public override void LoadGmSplash(string adsId = "")
    {
        currentActivity.Call("LoadGmSplash", adsId);
    }

    public override void ShowGmSplash()
    {
        currentActivity.Call("ShowGmSplash");
    }


    /// <summary>
    /// Status "0", "1" and "2" all go on to load the game map. Any other status does nothing.
    /// </summary>
    public void OnGmSplashBack(string status)
    {
        switch (status)
        {
            case "0":
                MG004.Login.LoginController.Instance.LoadGameMap();
                break;
            case "1":
                MG004.Login.LoginController.Instance.LoadGameMap();
                break;
            case "2":
                MG004.Login.LoginController.Instance.LoadGameMap();
                break;
        }
    }
    



    public override void LoadTpBanner(string adsId = "")
    {
        Debug.Log("LoadTpBanner");
        currentActivity.Call("LoadTpBanner", adsId);
    }

    public override void HideTpBanner()
    {
        Debug.Log("HideTpBanner");
        currentActivity.Call("HideTpBanner");
    }

    public override void LoadTpInter(string adsId = "")
    {
        currentActivity.Call("ShowTpFullScreen", adsId);
    }

    public override void LoadTpRewardVideo(string userId, string adsId = "", string extr = "")
    {
        currentActivity.Call("ShowTpRewardAd", userId, adsId, extr);
    }

    public override void LoadTpSplash(string adsId = "")
    {
        currentActivity.Call("LoadTpSplash", adsId);
    }

    public override void ShowTpSplash()
    {
        currentActivity.Call("ShowTpSplash");
    }

    public override void SetUnityDebug()
    {
        // The native OpenLog result turns Unity's logger on or off.
        Debug.unityLogger.logEnabled = currentActivity.Call<bool>("OpenLog");
    }

    public override string GetGameDomain()
    {
        return currentActivity.Call<string>("GetHost");
    }


    public override void CancelLoadRewardAd()
    {
        base.CancelLoadRewardAd();
        // The current ad platform is passed to Java as its string form.
        currentActivity.Call("loadAdTimeout",
            String.Format("{0}", AdController.Instance.AdsPlatform));
    }

    public override string GetCurAppVersion()
    {
        return currentActivity.Call<string>("getCurVerName");
    }

    public override void OpenNativeWeb(string url, string title = "", string userId = "", int type = 0)
    {
        currentActivity.Call("startWebPage", url, title, userId, type);
    }


    public override void SaveImgToAlbum(byte[] bytes, string FileName = "")
    {
        currentActivity.Call("saveImg", bytes);
    }

    /// <summary>
    /// Starts the native APK download into persistentDataPath from the configured update URL, then
    /// opens the update UI. The progress comes back through UpdateDownloadUpdate.
    /// </summary>
    public override void UpdateApp()
    {
        currentActivity.Call<string>("downLoadApk", Application.persistentDataPath,
            MG004.Common.CfgModel.Instance.mInfoGameParams.data.is_update_apk);
        UpdateController.Instance.StartDownload();
    }

    /// <summary>
    /// progress is a fraction in text form, read with a dot whatever the device's locale. For example,
    /// "0.456" gives a fill of 0.456 and a label of "45%", because the cast truncates. Non-numeric
    /// text makes float.Parse throw.
    /// </summary>
    public void UpdateDownloadUpdate(string progress)
    {
        float hProc = float.Parse(progress, System.Globalization.CultureInfo.InvariantCulture);
        UpdateController.Instance.GetImgProc.fillAmount = hProc;
        UpdateController.Instance.GetTxtProc.text = string.Format("{0}%", (int)(hProc * 100));
    }

    public override void LoadingDoneProc()
    {
        // After showing the splash, the map load is scheduled for three seconds later whether or
        // not OnGmSplashBack is called.
        ShowGmSplash();
        DelayedTask.Instance.AddDelayedTask(delegate
        {
            MG004.Login.LoginController.Instance.LoadGameMap();
        }, 3.0f);
    }
    
    public override void LogoutNative()
    {
        currentActivity.Call("logoutApp");
    }

    public override void LoginCustomerService(string userId)
    {
        currentActivity.Call("loginCustomerService", userId);
    }
    
    public override void ContactCustomerService(string name, string phone, string userId, string extr)
    {
        currentActivity.Call("contactCustomerService", name, phone, userId);
    }

    public override void InitYw(string userId)
    {
        currentActivity.Call("refreshYwUserId", userId);
    }
    
    public override void JumpYwList()
    {
        currentActivity.Call("jumpYwList");
    }

    public override void InitJxw(string userId)
    {
        currentActivity.Call("initJxw", userId);
    }

    public override void JumpDyList(string userId)
    {
        // The second Java argument is a fixed 0.
        currentActivity.Call("jumpDyList", userId, 0);
    }

    public override void JumpDyEvent(string userId, string url)
    {
        currentActivity.Call("openDyAct", userId, url);
    }

    public override void JumpJxwList()
    {
        currentActivity.Call("jumpJxwList");
    }
    
    public override void JumpXiaoChengXu(string appid, string path)
    {
        currentActivity.Call("OpenMiniProgram", appid, path);
    }

    public override void InitAliCheck()
    {
        base.InitAliCheck();
        // Calls the base class first, then the native initializer with an empty string argument.
        currentActivity.Call("InitAliFk","");
    }

    public override void GetAliDeviceToken(string userId)
    {
        base.GetAliDeviceToken(userId);
        currentActivity.Call("getAliToken");
    }

    public override void GetAliSessionBack(string token)
    {
        base.GetAliSessionBack(token);
    }

    public override void InitTdSdk(string state)
    {
        base.InitTdSdk(state);
        // Calls the base class first, then passes the same state to the native InitTdFk.
        currentActivity.Call("InitTdFk", state);
    }

    public override void GetTdBlackBoxBack(string blackbox)
    {
        base.GetTdBlackBoxBack(blackbox);
    }
    
}
