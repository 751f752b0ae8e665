using System;
using System.Collections;
using System.Text;
using System.Threading.Tasks;
using MG004.Lib;
using Newtonsoft.Json;
using PRIDENO.Lib;
using UnityEngine;
using UnityEngine.Networking;
using UnityEngine.UI;

namespace Lib
{
    /// <summary>
    /// HTTP to the game server: JSON bodies POSTed to Define.Host + route, with the login token in a
    /// "token" header once there is one. Requests run as coroutines on DelayedTask, so awaiting
    /// callers resume on the main thread.
    /// </summary>
    public static class NetUtil
    {
        public static string UserToken;

        /// <summary>code of the answer made up when the server could not be reached or understood.</summary>
        public const int NetErrorCode = -1;
        private const int RepeatTimes = 3;

        /// <summary>
        /// One request. A failed one (no connection, HTTP error, unreadable answer) gives a T with
        /// code NetErrorCode and a msg to show the player.
        /// </summary>
        public static Task<T> PostOnce<T>(string route, string json) where T : InfoBase, new()
        {
            TaskCompletionSource<T> result = new TaskCompletionSource<T>();
            DelayedTask.Instance.StartCoroutine(Post(Define.Host + route, json, float.PositiveInfinity, (ok, text) =>
            {
                result.SetResult(ok ? Parse<T>(route, text) : Failed<T>());
            }));
            return result.Task;
        }

        /// <summary>
        /// Like PostOnce, but a request that failed is sent again, RepeatTimes tries in all; n is the
        /// number of tries already made. An answer from the server is returned whatever its code.
        /// </summary>
        public static async Task<T> PostRepeat<T>(string route, string json, int n = 0) where T : InfoBase, new()
        {
            T info = await PostOnce<T>(route, json);
            if (info.code == NetErrorCode && n + 1 < RepeatTimes)
            {
                XHLog.Log("NetUtil: retry " + route);
                return await PostRepeat<T>(route, json, n + 1);
            }
            return info;
        }

        /// <summary>
        /// POSTs json to a full url and hands the answer's text to callback, or "" when the request
        /// failed or took longer than timeout seconds.
        /// </summary>
        public static IEnumerator PostHttpRequest(string url, string json, Action<string> callback, float timeout)
        {
            return Post(url, json, timeout, (ok, text) => callback?.Invoke(ok ? text : ""));
        }

        /// <summary>Downloads a picture and shows it in image.</summary>
        public static IEnumerator AsyncChangeImageSprite(Image image, string url, bool isUseNativeSize)
        {
            UnityWebRequest request = UnityWebRequest.Get(url);
            DownloadHandlerBuffer handler = new DownloadHandlerBuffer();
            request.downloadHandler = handler;
            yield return request.SendWebRequest();
            if (request.isNetworkError || request.isHttpError)
            {
                XHLog.Error("NetUtil: image " + url + " failed, HTTP " + request.responseCode);
                yield break;
            }
            Texture2D texture = new Texture2D(2, 2);
            texture.LoadImage(handler.data);
            image.sprite = Sprite.Create(texture, new Rect(0, 0, texture.width, texture.height), new Vector2(0.5f, 0.5f));
            if (isUseNativeSize)
            {
                image.SetNativeSize();
            }
        }

        private static IEnumerator Post(string url, string json, float timeout, Action<bool, string> done)
        {
            UnityWebRequest request = new UnityWebRequest(url, "POST");
            request.uploadHandler = new UploadHandlerRaw(Encoding.UTF8.GetBytes(json ?? ""));
            DownloadHandlerBuffer handler = new DownloadHandlerBuffer();
            request.downloadHandler = handler;
            request.SetRequestHeader("Content-Type", "application/json");
            if (!string.IsNullOrEmpty(UserToken))
            {
                request.SetRequestHeader("token", UserToken);
            }

            float start = Time.realtimeSinceStartup;
            AsyncOperation operation = request.SendWebRequest();
            while (!operation.isDone)
            {
                if (Time.realtimeSinceStartup - start > timeout)
                {
                    request.Abort();
                    XHLog.Error("NetUtil: " + url + " timed out");
                    done(false, "");
                    yield break;
                }
                yield return null;
            }
            bool ok = !request.isNetworkError && !request.isHttpError;
            if (!ok)
            {
                XHLog.Error("NetUtil: " + url + " failed, HTTP " + request.responseCode);
            }
            done(ok, handler.text);
        }

        private static T Parse<T>(string route, string text) where T : InfoBase, new()
        {
            try
            {
                T info = JsonConvert.DeserializeObject<T>(text);
                if (info != null)
                {
                    return info;
                }
            }
            catch (Exception e)
            {
                XHLog.Error("NetUtil: bad answer from " + route + ": " + e.Message);
            }
            return Failed<T>();
        }

        private static T Failed<T>() where T : InfoBase, new()
        {
            T info = new T();
            info.code = NetErrorCode;
            info.msg = "网络异常，请稍后再试";
            return info;
        }
    }
}
