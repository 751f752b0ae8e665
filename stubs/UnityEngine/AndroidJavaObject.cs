// Stand-in for Unity's Android bridge (AndroidJavaObject, AndroidJavaClass): a plain device that answers by method
// name and, where the native side replies by UnitySendMessage, sends that reply to "(SDK_CONNECT)" on the loop.
using System;
using System.IO;
using System.Text.Json;

namespace UnityEngine
{
    /// <summary>
    /// Answers every call and field read by its name alone from a fixed table, where Unity runs the
    /// named Java member through JNI; className shows only in the log. Replies that Java would send
    /// by UnitySendMessage are posted to EngineLoop for the Sdk object. An unlisted name is logged
    /// and gives default, where Unity throws for a member Java lacks.
    /// </summary>
    public class AndroidJavaObject
    {
        const string Sdk = "(SDK_CONNECT)";
        static readonly string[] push = { "setTag", "deleteTag", "deleteAllTag", "setAlias", "removeAlias" };
        readonly string className;

        internal AndroidJavaObject(string className) { this.className = className; }

        public void Call(string methodName, params object[] args) => Answer(methodName, args);
        public ReturnType Call<ReturnType>(string methodName, params object[] args) => As<ReturnType>(Answer(methodName, args));
        public void CallStatic(string methodName, params object[] args) => Answer(methodName, args);
        public ReturnType CallStatic<ReturnType>(string methodName, params object[] args) => As<ReturnType>(Answer(methodName, args));
        /// <summary>
        /// Fields go through the same name table as methods, so a field read never reaches a Java
        /// field.
        /// </summary>
        public FieldType Get<FieldType>(string fieldName) => As<FieldType>(Answer(fieldName, null));
        public FieldType GetStatic<FieldType>(string fieldName) => As<FieldType>(Answer(fieldName, null));

        // Unanswered object results are blank objects, so call chains go on; other types get their default.
        static T As<T>(object v) => v is T t ? t : typeof(T) == typeof(AndroidJavaObject) ? (T)(object)new AndroidJavaObject("java.lang.Object") : default;

        object Answer(string m, object[] a)
        {
            a ??= Array.Empty<object>();
            string Arg(int i) => i < a.Length ? a[i]?.ToString() : "";
            switch (m)
            {
                case "currentActivity": return new AndroidJavaObject("com.unity3d.player.UnityPlayerActivity");
                case "GetHost": return Env("GAME_HOST", "http://127.0.0.1:8600");
                case "getCurVerName": return Env("GAME_APP_VERSION", "1.0.0");
                case "OpenLog": return true;
                case "getPhoneBrand": return "StandIn";
                case "getUmengDeviceToken": return "standin-umeng-token";
                case "checkSelfPermission": return true;
                case "requestSelfPermission": Send("OnRequestPermissionSuccessed", Arg(0)); break;
                case "getDeviceUniqueIdentifier": Send("deviceUniqueIdentifierCallback", Json(new { code = 1, message = SystemInfo.deviceUniqueIdentifier })); break;
                case "LoginWechat": Send("OnWechatLogin", "0,standin-wechat-code"); break;
                case "ShowGmRewardAd": Reward("OnGmRewardBack", Arg(1)); break;
                case "ShowTpRewardAd": Reward("OnTpRewardBack", Arg(1)); break;
                case "ShowGmSplash": Send("OnGmSplashBack", "2"); break;
                case "getAliToken": Send("GetAliSessionBack", "standin-ali-session"); break;
                case "InitTdFk": Send("GetTdBlackBoxBack", Arg(0) + ",standin-td-blackbox"); break;
                case "pushMessage": Send("pushMessageCallback", Json(new { code = 1, message = "" })); break;
                case "uploadResources": Send("uploadResourcesCallback", Json(new { code = 1, urlName = Arg(1), customizeStr = Arg(2) })); break;
                case "TakePhoto": case "TakePhotoLibory": Send("PicCallFunc", Picture(m + ".png")); break;
                case "downLoadApk": Send("UpdateDownloadUpdate", "0.5"); Send("UpdateDownloadUpdate", "1"); break;
                default:
                    if (Array.IndexOf(push, m) >= 0) Send("modifyPushConfigCallback", Json(new { code = 1, msg = m + " success", type = Array.IndexOf(push, m) + 1 }));
                    else Debug.Log("[device] " + className + "." + m + "(" + string.Join(", ", a) + ") ignored");
                    break;
            }
            return null;
        }

        // A completed rewarded video, as the ad SDK reports it: shown (5), rewarded (2), closed (4); "state,adsId,ritId".
        static void Reward(string callback, string adsId)
        {
            foreach (var state in new[] { "5", "2", "4" }) Send(callback, state + "," + adsId + "," + adsId);
        }

        // The picture taken or picked (blank here), saved under persistentDataPath; the phone answers with its name there.
        static string Picture(string name)
        {
            File.WriteAllBytes(Path.Combine(Application.persistentDataPath, name), new Texture2D(8, 8).EncodeToPNG());
            return name;
        }

        static void Send(string method, string arg) => EngineLoop.Post(() => GameObject.Find(Sdk)?.SendMessage(method, arg));
        static string Json(object o) => JsonSerializer.Serialize(o);
        static string Env(string name, string fallback) => Environment.GetEnvironmentVariable(name) is { Length: > 0 } v ? v : fallback;
    }

    public class AndroidJavaClass : AndroidJavaObject
    {
        public AndroidJavaClass(string className) : base(className) { }
    }
}
