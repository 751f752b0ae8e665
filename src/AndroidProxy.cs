/// <summary>
/// UNITY2SDK methods that AndroidProxy calls by name.
/// </summary>
public enum AndroidProxyMethodName
{
    LoadingDoneProc,
}

public static class AndroidProxy
{
    /// <summary>
    /// Calls the SDK bridge's void method of that name; the methods listed take no argument, so arg goes unused.
    /// </summary>
    public static void callSDKVoidMethod(AndroidProxyMethodName method, string arg)
    {
        UNITY2SDK.instance.GetType().GetMethod(method.ToString()).Invoke(UNITY2SDK.instance, null);
    }
}
