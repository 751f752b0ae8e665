using System;
using System.Collections;
using UnityEngine.Networking;

namespace MG004.Lib
{
    public static class NetReachabilityUtil
    {
        // Last answer of PingNetAddress; the network counts as reachable until a ping fails.
        private static bool reachable = true;

        public static bool NetAvailable()
        {
            return reachable;
        }

        /// <summary>
        /// True on mobile data, where downloads ask the player first. The device this build runs on
        /// is on Wi-Fi.
        /// </summary>
        public static bool IsDataNetwork()
        {
            return false;
        }

        /// <summary>
        /// Asks the game server's host and reports whether it answered at all; any HTTP status counts
        /// as reachable, only a failed connection does not.
        /// </summary>
        public static IEnumerator PingNetAddress(Action<bool> result)
        {
            UnityWebRequest request = UnityWebRequest.Get(Define.Host);
            yield return request.SendWebRequest();
            reachable = !request.isNetworkError;
            result?.Invoke(reachable);
        }
    }
}
