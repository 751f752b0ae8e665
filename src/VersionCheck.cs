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
            Singleton<LoginController>.Instance.ShowLoginPanel();
        }
        else
        {
            ManagerRoot.Instance.GetUserLandInfo();
        }
    }
}
