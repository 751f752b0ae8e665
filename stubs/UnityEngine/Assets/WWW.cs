// Stand-in for UnityEngine.WWW: only its URL escaping (spaces become '+').
using System.Net;

namespace UnityEngine
{
    public class WWW
    {
        public static string EscapeURL(string s) => WebUtility.UrlEncode(s);
    }
}
