using MG004.Lib;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// App update prompt (UIUpdatePanel's prefab): the market update of ShowPanel, and the in-app
/// apk download of UpdateController with its progress bar.
/// </summary>
public class MarketUpdatePanel : BasePanel
{
    public delegate void ClickDelegate();

    public XHText ContentText;
    public GameObject UpdateBtn;
    public GameObject CloseBtn;
    public GameObject ProcNode;
    public Image ImgProc;
    public Text TxtProc;

    // Update opens the market page; either button then goes on to onClick.
    public static void ShowPanel(ClickDelegate onClick, string newestVersion, string newestUrl, int apkSize, string sign, string content)
    {
        DelayedTask.Instance.StartCoroutine(MG004.UIManager.GetInstance.PushPanel(UIPanelTypeEnum.UIUpdatePanel, DataLocation.Lobby, (b) =>
        {
            MarketUpdatePanel panel = (MarketUpdatePanel)b;
            panel.ContentText.SetText(newestVersion + "\n" + content);
            panel.ProcNode.SetActive(false);
            panel.CloseBtn.SetActive(true);
            EventTriggerListener.Get(panel.UpdateBtn).onClick = (go) =>
            {
                Application.OpenURL(newestUrl);
                panel.Click(onClick);
            };
            EventTriggerListener.Get(panel.CloseBtn).onClick = (go) => panel.Click(onClick);
        }));
    }

    private void Click(ClickDelegate onClick)
    {
        MG004.UIManager.GetInstance.CloseWin(this);
        onClick?.Invoke();
    }
}
