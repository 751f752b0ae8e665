/*
 * Shows the total update size and lets the player cancel or confirm the download. Both button
 * handlers wait one frame in a coroutine before closing the panel. Confirming checks network
 * reachability first: without a network it shows error message 1002 and stops; otherwise it opens
 * the progress panel through DownLoadControl and starts FileMd5Manager's file download.
 */
using System.Collections;
using MG004.Lib;
using UnityEngine;
using UnityEngine.UI;
using PRIDENO.Lib;

public class DownLoadTipPanel : BasePanel
{
    public GameObject CloseBtn;
    public GameObject CancelBtn;
    public GameObject ConfirmBtn;
    public XHText DownSizeText;

    private void Start()
    {
        EventTriggerListener.Get(CancelBtn).onClick = OnCloseBtnClick;
        EventTriggerListener.Get(ConfirmBtn).onClick = OnConfirmBtnClick;
    }

    //点击  取消
    private void OnCloseBtnClick(GameObject btn)
    {
        StartCoroutine(DelayCloseWin());
    }

    private IEnumerator DelayCloseWin()
    {
        yield return null;
        XHLog.Log("关闭下载提示界面..");
        MG004.UIManager.GetInstance.CloseWin(this, true);
        SilentDownload.isForbidSilentDownload = false;
    }

    //点击  确定下载
    private void OnConfirmBtnClick(GameObject btn)
    {
        StartCoroutine(DelayConfirmDown());
    }

    private IEnumerator DelayConfirmDown()
    {
        yield return null;
        MG004.UIManager.GetInstance.CloseWin(this);
        if (!NetReachabilityUtil.NetAvailable())
        {
            TipsView.ShowText(Singleton<MG004.Common.CfgModel>.Instance.GetErrMsg(1002));
            yield break;
        }
        Singleton<DownLoadControl>.Instance.ShowDownLoadingPanel();
        FileMd5Manager.DownLoadUpdateFiles(false);
        yield break;
    }

    public void Init()
    {
        // Converts the byte total to megabytes with one decimal place, so a length of twice
        // Define.bytes1M shows as 2.0M.
        DownSizeText.SetText(string.Format("{0:N1}M", FileMd5Manager.allfilesLength*1.0/Define.bytes1M));
    }
}
