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
    /// Calls the SDK bridge's void method of that name, passing arg when the method takes one.
    /// </summary>
    public static void callSDKVoidMethod(AndroidProxyMethodName method, string arg)
    {
        System.Reflection.MethodInfo info = UNITY2SDK.instance.GetType().GetMethod(method.ToString());
        info.Invoke(UNITY2SDK.instance, info.GetParameters().Length == 0 ? null : new object[] { arg });
    }
}
