using MG004.Login;
using UnityEngine;

/// <summary>
/// After the update check (NewestVersionDone): the stage silent download, then the login step.
/// </summary>
public class VersionCheck : MonoBehaviour
{
    private void Awake()
    {
        Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.NewestVersionDone, NewestVersionDone);
    }

    private void OnDestroy()
    {
        Singleton<MessageCenter>.Instance.RemoveEventListener(eGameLogicEventType.NewestVersionDone, NewestVersionDone);
    }

    // The token saved by an earlier login (read by ManagerRoot.LoadUserInfo) skips the login panel.
    private void NewestVersionDone(object o)
    {
        Singleton<SilentDownload>.Init();
        if (string.IsNullOrEmpty(Lib.NetUtil.UserToken))
        {
            PRIDENO.Lib.XHLog.Log("VersionCheck: no saved token, opening the login panel");
            Singleton<LoginController>.Instance.ShowLoginPanel();
        }
        else
        {
            PRIDENO.Lib.XHLog.Log("VersionCheck: saved token, loading the user's land");
            ManagerRoot.Instance.GetUserLandInfo();
        }
    }
}
