// Stands in for the Bugly crash-report plug-in: calls are logged.
using UnityEngine;

public static class BuglyAgent
{
    public static void ConfigDefault(string channel, string version, string user, long delay) =>
        Debug.Log($"BuglyAgent.ConfigDefault({channel}, {version}, {user}, {delay})");

    public static void ConfigDebugMode(bool enable) => Debug.Log($"BuglyAgent.ConfigDebugMode({enable})");

    public static void EnableExceptionHandler() => Debug.Log("BuglyAgent.EnableExceptionHandler()");
}
