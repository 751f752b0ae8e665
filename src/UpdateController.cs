using MG004.Lib;
using UnityEngine.UI;

/// <summary>
/// In-app update of the apk: the update panel's button asks the SDK to download it and the SDK
/// reports the progress (AndroidSDK.UpdateDownloadUpdate) into the panel's bar.
/// </summary>
public class UpdateController : Singleton<UpdateController>
{
    // true: the player may close the panel and skip the update.
    public bool IsChoseUpdate;
    private MarketUpdatePanel panel;

    public Image GetImgProc => panel.ImgProc;
    public Text GetTxtProc => panel.TxtProc;

    public void OpenUpdatePanel()
    {
        DelayedTask.Instance.StartCoroutine(MG004.UIManager.GetInstance.PushPanel(UIPanelTypeEnum.UIUpdatePanel, DataLocation.Lobby, (b) =>
        {
            panel = (MarketUpdatePanel)b;
            panel.ProcNode.SetActive(false);
            panel.UpdateBtn.SetActive(true);
            panel.CloseBtn.SetActive(IsChoseUpdate);
            EventTriggerListener.Get(panel.UpdateBtn).onClick = (go) => UNITY2SDK.instance.UpdateApp();
            EventTriggerListener.Get(panel.CloseBtn).onClick = (go) => MG004.UIManager.GetInstance.CloseWin(panel);
        }));
    }

    // The download has started: the button gives way to the progress bar.
    public void StartDownload()
    {
        panel.UpdateBtn.SetActive(false);
        panel.ProcNode.SetActive(true);
        GetImgProc.fillAmount = 0;
        GetTxtProc.text = "0%";
    }
}
