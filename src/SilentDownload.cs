/*
 * Downloads a fixed list of stage locations in the background, one at a time, and saves the next
 * index under the PlayerPrefs key "SilentDownloadIndex" so progress carries over between runs. A
 * loop task on DelayedTask checks the network. A running silent download is cancelled through a
 * DownLoadCancel event when the network drops or is a data network, and a new one is started when
 * a non-data network is available. Each finished location advances the index and starts the next;
 * after the last, the loop task is stopped.
 */
using MG004.Lib;
using System.Collections.Generic;
using UnityEngine;

public class SilentDownload : Singleton<SilentDownload> 
{
    /// <summary>
    /// Static; MultiHttpDownLoad and RIDownloadHandler read and clear it on cancel or error, and
    /// this class only clears it.
    /// </summary>
    public static bool SilentDownloading = false;
    /// <summary>
    /// 当玩家开始体验本地关卡数据时，不允许后台下载数据，因为可能会与关卡额外资源内容冲突，导致运行出错
    /// </summary>
    public static bool isForbidSilentDownload = false;

    private bool needSilentDownload = false;
    private int curDownIndex = 0;
    /// <summary>
    /// Download order. The saved index points into this list, so reordering or inserting entries
    /// changes which location a saved index resumes at.
    /// </summary>
    static List<string> SilentLocationArr = new List<string>()
        {
            "Stage30001",
            "Stage2",
            "Stage3",
            "Stage4",
            "Stage5",
            "Stage6",
            "Stage10001",
            "Stage7",
            "Stage8",
            "Stage9",
            "Stage10",
            "Stage11",
            "Stage10002",
        };
    private Coroutine CheckCanSilentDownload_Coroutine;
    public SilentDownload()
    {
        // A saved index at or past the end means every location is done, so no loop task is
        // started.
        curDownIndex = PlayerPrefs.GetInt("SilentDownloadIndex", 0);
        if (curDownIndex < SilentLocationArr.Count)
        {
            curLocationName = SilentLocationArr[curDownIndex];
            CheckCanSilentDownload_Coroutine = DelayedTask.Instance.AddLoopTask(CheckCanSilentDownload, 0, 5);
        }
    }

    private string curLocationName = "";
    void CheckCanSilentDownload()
    {
        if (SilentDownloading)
        {
            if (NetReachabilityUtil.NetAvailable() == false || NetReachabilityUtil.IsDataNetwork() == true)
            {
                SilentDownloading = false;
                Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.DownLoadCancel,null);
            }
        }
        else
        {
            if (NetReachabilityUtil.NetAvailable() == true && NetReachabilityUtil.IsDataNetwork() == false)
            {
                StartSilentDownload();
            }
        }
    }
    
    public void StartSilentDownload()
    {
        // While forbidden, nothing starts; the loop task calls this again on later ticks as long
        // as SilentDownloading stays false.
        if(isForbidSilentDownload == true)
        {
            return;
        }

        ManagerRoot.Instance.CheckDownLoad(curLocationName, OneLocationDone, true);
    }

    void OneLocationDone()
    {
        curDownIndex++;
        // Saved before the next location starts, so an interruption resumes at the next location
        // rather than repeating this one.
        PlayerPrefs.SetInt("SilentDownloadIndex", curDownIndex);

        if (curDownIndex < SilentLocationArr.Count)
        {
            curLocationName = SilentLocationArr[curDownIndex];
            StartSilentDownload();
        }
        else
        {
            needSilentDownload = false;
            if(CheckCanSilentDownload_Coroutine != null)
            {
                DelayedTask.Instance.StopCoroutine(CheckCanSilentDownload_Coroutine);
                CheckCanSilentDownload_Coroutine = null;
            }
        }
    }
}
