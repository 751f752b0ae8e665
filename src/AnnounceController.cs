using System;
using MG004.Lib;
using UnityEngine;

/// <summary>
/// Notice panel (UIAnnouncePanel): content, title and button text; its button closes it and runs onConfirm.
/// </summary>
public class AnnounceController : Singleton<AnnounceController>
{
    // canClose: whether the close button shows; without it only the confirm button leaves.
    public void InitUI(string content, string title, string btnText, bool canClose, Action onConfirm)
    {
        DelayedTask.Instance.StartCoroutine(MG004.UIManager.GetInstance.PushPanel(UIPanelTypeEnum.UIAnnouncePanel, DataLocation.Lobby, (b) =>
        {
            AnnouncePanel panel = (AnnouncePanel)b;
            panel.ContentText.SetText(content);
            panel.TitleText.SetText(title);
            panel.BtnText.SetText(btnText);
            panel.BtnClose.SetActive(canClose);
            EventTriggerListener.Get(panel.BtnConfirm).onClick = (go) =>
            {
                MG004.UIManager.GetInstance.CloseWin(panel);
                onConfirm?.Invoke();
            };
            EventTriggerListener.Get(panel.BtnClose).onClick = (go) => MG004.UIManager.GetInstance.CloseWin(panel);
        }));
    }
}

public class AnnouncePanel : BasePanel
{
    public XHText ContentText;
    public XHText TitleText;
    public XHText BtnText;
    public GameObject BtnConfirm;
    public GameObject BtnClose;
}
