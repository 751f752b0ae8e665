/// <summary>
/// The logged-in player and the SDK's login state.
/// </summary>
public class LoginModel : Singleton<LoginModel>
{
    // The server's user_id of the saved user: keys the per-player saves and prefs.
    public string UserId => mUserInfo.user_id;
    // Saved on the device (IOHelper) and read back at start; its token signs the requests.
    public ItemUserInfo mUserInfo = new ItemUserInfo();
    public bool IsInitSdk;
    // 10: the main map is loading.
    public int LoginStep;
    public string AliCheckToken;
    public string TdBlackBoxToken;

    public void ExitLogin()
    {
        mUserInfo = new ItemUserInfo();
        LoginStep = 0;
        AliCheckToken = null;
        TdBlackBoxToken = null;
    }
}
