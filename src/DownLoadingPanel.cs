/*
 * Shows download progress as a fill bar and a done/total megabyte label, both recomputed every
 * frame from FileMd5Manager's byte counters. The panel closes itself when the HotFixFinish event
 * arrives or when the player cancels. Either way it first clears DownLoadControl's reference, so a
 * later StopDownLoad does not reach a closed panel. Cancelling also posts DownLoadCancel.
 */
using UnityEngine;
using UnityEngine.UI;

public class DownLoadingPanel : BasePanel
{
    public GameObject CloseBtn;
    public GameObject BigCloseBtn;
    public XHImage jinduFillAmount;
    public XHText downSizeText;

    private void Start()
    {
        EventTriggerListener.Get(CloseBtn).onClick = OnCloseBtnClick;
        Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.HotFixFinish,HotFixFinish);
    }

    private void HotFixFinish(object data)
    {
        Singleton<DownLoadControl>.Instance.downLoadingPanel = null;
        MG004.UIManager.GetInstance.CloseWin(this, false);
    }

    private void OnDestroy()
    {
        Singleton<MessageCenter>.Instance.RemoveEventListener(eGameLogicEventType.HotFixFinish,HotFixFinish);
    }

    private void OnCloseBtnClick(GameObject btn)
    {
        CancelDownLoad();
    }

    /// <summary>
    /// 取消下载
    /// </summary>
    private void CancelDownLoad()
    {
        Singleton<DownLoadControl>.Instance.downLoadingPanel = null;
        MG004.UIManager.GetInstance.CloseWin(this, false);
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.DownLoadCancel, null);
    }

    /// <summary>
    /// 停止下载
    /// </summary>
    public void StopDownLoad()
    {
        // Cancels and shows error 1002 only while the panel is active in the hierarchy; an
        // inactive panel is left untouched.
        if (gameObject.activeInHierarchy)
        {
            CancelDownLoad();
            TipsView.ShowText(Singleton<MG004.Common.CfgModel>.Instance.GetErrMsg(1002));
        }
    }

    private void Update()
    {
        UpdateJindu();
    }

    private void UpdateJindu()
    {
        // Multiplying by 1.0 forces floating-point division, so 30 of 120 bytes gives a fill of
        // 0.25 rather than 0.
        float jindu = (float) (FileMd5Manager.curDownLoadedLength*1.0/FileMd5Manager.allfilesLength);
        jinduFillAmount.fillAmount = jindu;
        downSizeText.SetText(
            string.Format("{0:N1}M/{1:N1}M", FileMd5Manager.curDownLoadedLength*1.0/MG004.Lib.Define.bytes1M,
                FileMd5Manager.allfilesLength*1.0/MG004.Lib.Define.bytes1M));
    }
}
