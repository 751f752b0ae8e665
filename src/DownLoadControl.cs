/// <summary>
/// Opens the download prompt and the download progress panel in the lobby by running the UI
/// manager's PushPanel coroutine on DelayedTask, and keeps each created panel from its callback.
/// The prompt is initialised as soon as it arrives. StopDownLoad forwards to the stored progress
/// panel and does nothing while none is held; the progress panel clears this reference itself
/// whenever it closes.
/// </summary>
public class DownLoadControl : Singleton<DownLoadControl>
{
    private DownLoadTipPanel downLoadTipPanel;
    public DownLoadingPanel downLoadingPanel;

    /// <summary>
    /// 展示下载提示
    /// </summary>
    public void ShowDownLoadTipPanel()
    {
        DelayedTask.Instance.StartCoroutine(MG004.UIManager.GetInstance.PushPanel(UIPanelTypeEnum.DownLoadTipPanel, MG004.Lib.DataLocation.Lobby, CallBackDownLoadTipPanel));
    }

    private void CallBackDownLoadTipPanel(BasePanel panel)
    {
        downLoadTipPanel = (DownLoadTipPanel)panel;
        downLoadTipPanel.Init();
    }

    /// <summary>
    /// 展示下载进度条
    /// </summary>
    public void ShowDownLoadingPanel()
    {
        DelayedTask.Instance.StartCoroutine(MG004.UIManager.GetInstance.PushPanel(UIPanelTypeEnum.DownLoadingPanel, MG004.Lib.DataLocation.Lobby, CallBackDownLoadingPanel));
    }

    private void CallBackDownLoadingPanel(BasePanel panel)
    {
        downLoadingPanel = (DownLoadingPanel)panel;
    }

    /// <summary>
    /// 停止下载
    /// </summary>
    public void StopDownLoad()
    {
        if (null != downLoadingPanel)
        {
            downLoadingPanel.StopDownLoad();
        }
    }
}
