using UnityEngine;

namespace PRIDENO.Lib
{
    /// <summary>
    /// The game's log: the parts of a message are joined with spaces and go to Unity's console.
    /// </summary>
    public static class XHLog
    {
        public static void Log(params object[] msg)
        {
            Debug.Log(string.Join(" ", msg));
        }

        public static void Error(params object[] msg)
        {
            Debug.LogError(string.Join(" ", msg));
        }
    }
}
