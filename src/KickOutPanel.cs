using MG004.Lib;
using UnityEngine;

/// <summary>
/// The account logged in elsewhere: confirm logs out (UIOffLinePanel's prefab).
/// </summary>
public class KickOutPanel : BasePanel
{
    public GameObject BtnConfirm;

    // isReplace: logout without saving, as the data now belongs to the other login.
    public static void Show(bool isReplace)
    {
        DelayedTask.Instance.StartCoroutine(MG004.UIManager.GetInstance.PushPanel(UIPanelTypeEnum.UIOffLinePanel, DataLocation.Lobby, (b) =>
        {
            KickOutPanel panel = (KickOutPanel)b;
            EventTriggerListener.Get(panel.BtnConfirm).onClick = (go) =>
            {
                MG004.UIManager.GetInstance.CloseWin(panel, false);
                ManagerRoot.Instance.DoLogout(isReplace);
            };
        }));
    }
}
