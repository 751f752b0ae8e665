using MG004.Lib;
using UnityEngine;

/// <summary>
/// Download failed in the Start scene (UIReconnectPanel's prefab): retry or give up the new version.
/// </summary>
public class NetErrorTipPanel : BasePanel
{
    public GameObject RetryBtn;
    public GameObject GiveUpBtn;

    public static void ShowPanel(NetErrorDelegate retry, NetErrorDelegate giveUp)
    {
        DelayedTask.Instance.StartCoroutine(MG004.UIManager.GetInstance.PushPanel(UIPanelTypeEnum.UIReconnectPanel, DataLocation.Lobby, (b) =>
        {
            NetErrorTipPanel panel = (NetErrorTipPanel)b;
            EventTriggerListener.Get(panel.RetryBtn).onClick = (go) => panel.Close(retry);
            EventTriggerListener.Get(panel.GiveUpBtn).onClick = (go) => panel.Close(giveUp);
        }));
    }

    private void Close(NetErrorDelegate next)
    {
        MG004.UIManager.GetInstance.CloseWin(this);
        next?.Invoke();
    }
}
