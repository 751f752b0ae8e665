/*
 * Downloads one HTTP resource as ThreadNum byte ranges fetched by parallel UnityWebRequests. Each
 * range is driven by an RIDownloadHandler that writes it into a part file named FileName plus the
 * index plus ".dat" under savePath. Part files left from an earlier run are resumed from their
 * length when the old and new version strings match, and deleted otherwise. Each handler flags its
 * slot in DownFileFinishStatus when it completes, and the last one sets IsDownFileFinish. A
 * DelayedTask poll waits for that flag, then MergeFile joins the parts in index order into
 * saveFile and invokes the callback. A DownLoadCancel event stops the poll and aborts every
 * request still running.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

public class MultiHttpDownLoad
{
    private string FileName;
    private string savePath = string.Empty;
    string saveFile = string.Empty;
    /// <summary>
    /// Key under which DownLoad records newFileVersion in Define.DownLoadingFileVersionJson;
    /// MergeFile removes it after a successful merge, while a cancel leaves it in place.
    /// </summary>
    private string DownLoadingFileVersionJsonKey;
    private string newFileVersion;
    private string oldFileVersion;
    
    public int ThreadNum { get; set; }                // 线程数
    public bool[] ThreadStatus { get; set; }          // 线程状态
    public bool[] DownFileFinishStatus { get; set; }  // 是否下载文件完成
    public string[] FileNames { get; set; }           // 存放文件位置
    public int[] StartPos { get; set; }               // 文件下载起始位置
    public int[] SeekStartPos { get; set; }           // 下载文件类的开始位置
    public int[] FileSize { get; set; }               // 文件大小
    public string Url { get; set; }
    public bool IsMerge { get; set; }                 // 本次是否需要合并

    /// <summary>
    /// Overwritten by MergeFileFunction with the byte count of each read, so after a merge it holds
    /// 0.
    /// </summary>
    private int buffSize = 1024;

    public bool IsDownFileFinish;
    DownLoadCallBack downLoadCallBack;

    private const int defaultThreadNum = 1;

    /// <summary>
    /// Splits fileSize into ThreadNum inclusive byte ranges: every part but the last gets fileSize
    /// / ThreadNum bytes, and the last also takes the remainder. Example: fileSize 10 with 3 parts
    /// gives blockSize 3 and lastBlockSize 4, so the parts request bytes 0-2, 3-5 and 6-9. A part
    /// file already holding seekPos bytes moves its start forward by seekPos and shrinks its length
    /// to match, so part 1 with 1 byte on disk requests 4-5. It must run after savePath, FileName
    /// and both version strings are set, as DownLoad does.
    /// </summary>
    private void Init(int fileSize, int threadNum)
    {
        this.ThreadNum = threadNum;
        // A thread count of 0, the DownLoad default, falls back to a single part.
        if(this.ThreadNum == 0)
        {
            this.ThreadNum = defaultThreadNum;
        }
        ThreadStatus = new bool[ThreadNum];
        DownFileFinishStatus = new bool[ThreadNum];
        FileNames = new string[ThreadNum];
        SeekStartPos = new int[ThreadNum];
        StartPos = new int[ThreadNum];
        FileSize = new int[ThreadNum];
        // 计算每块大小
        int blockSize = fileSize / ThreadNum;
        int lastBlockSize = blockSize + fileSize % ThreadNum;
        for (int i = 0; i < ThreadNum; i++)
        {
            FileNames[i] = Path.Combine(savePath, FileName + i + ".dat");
            int seekPos = 0;
            FileInfo fileInfo = new FileInfo(FileNames[i]);
            if (fileInfo.Exists)
            {
                // With a changed version the stale part is deleted and this part restarts from
                // byte 0; with the same version the download resumes after the bytes already on
                // disk.
                if (!newFileVersion.Equals(oldFileVersion))
                {
                    fileInfo.Delete();
                }
                else
                {
                    seekPos = (int)fileInfo.Length;
                }
            }

            SeekStartPos[i] = seekPos;
            this.ThreadStatus[i] = false;     
            this.DownFileFinishStatus[i] = false;

            // Parts other than the last compare against blockSize; the last compares against
            // lastBlockSize, which carries the remainder.
            if (i < ThreadNum - 1)
            {
                // A part file that already holds its whole block is marked finished up front, so
                // DownLoad creates no request for it, and its StartPos and FileSize stay 0.
                if (seekPos >= blockSize)
                {
                    this.ThreadStatus[i] = true;
                    this.DownFileFinishStatus[i] = true;
                }
                else
                {
                    StartPos[i] = blockSize * i + seekPos;
                    // FileSize is the range end relative to StartPos, one less than the bytes
                    // still needed, because the Range header end is inclusive.
                    FileSize[i] = (blockSize - 1) - seekPos;
                }
            }
            else
            {
                if (seekPos >= lastBlockSize)
                {
                    this.ThreadStatus[i] = true;
                    this.DownFileFinishStatus[i] = true;
                }
                else
                {
                    StartPos[i] = blockSize * i + seekPos;
                    FileSize[i] = (lastBlockSize - 1 - seekPos);
                }
            }
        }
    }

    /// <summary>
    /// Stores the arguments, creates savePath if needed, plans the parts with Init, and starts one
    /// request for each part not already complete. fileSizeAll must be the full resource size,
    /// since the byte ranges are derived from it rather than from a server-reported length.
    /// </summary>
    public void DownLoad(string resourceURL, string savePath, string fileName, string DownLoadingFileVersionJsonKey, string newFileVersion, string oldFileVersion,int fileSizeAll, DownLoadCallBack callback,int threadNum = 0)
    {
        IsDownFileFinish = false;

        if (!Directory.Exists(savePath)) {
            Directory.CreateDirectory(savePath);
        }
        Url = resourceURL;
        this.savePath = savePath;
        FileName = fileName;
        this.DownLoadingFileVersionJsonKey = DownLoadingFileVersionJsonKey;
        this.newFileVersion = newFileVersion;
        this.oldFileVersion = oldFileVersion;
        this.saveFile = Path.Combine(savePath, FileName);
        downLoadCallBack = callback;
        // 初始化开辟线程
        Init(fileSizeAll, threadNum);

        //记录下载的文件和版本号
        MG004.Lib.Define.DownLoadingFileVersionJson[DownLoadingFileVersionJsonKey] = newFileVersion;

        // Slots for parts that are already finished stay null, and DownLoadCancel skips them.
        httpDownloads = new RIDownloadHandler[ThreadNum];
        // Registered after httpDownloads is assigned, so a cancel always finds the array;
        // MergeFile or DownLoadCancel removes the listener again.
        Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.DownLoadCancel, DownLoadCancel);

        bool needDownLoad = false;
        for (int i = 0; i < ThreadNum; i++)
        {
            if (!this.ThreadStatus[i])
            {
                needDownLoad = true;
                UnityWebRequest webRequest = UnityWebRequest.Get(Url);
                httpDownloads[i] =new RIDownloadHandler(this,i, webRequest);
            }
        }
        // Every part was already complete from an earlier run, so the merge runs at once instead
        // of through the polling task.
        if (!needDownLoad)
        {
            IsDownFileFinish = true;
            MergeFile();
            return;
        }
        // 保证所下载的文件全部完成再合并成一个文件
        DelayMergeFile = DelayedTask.Instance.AddDelayedTask(MergeFile, CheckDownLoadState);
    }

    /// <summary>
    /// Handle of the DelayedTask that runs MergeFile once CheckDownLoadState returns true, which
    /// happens after the last RIDownloadHandler completes. It is null when no merge is pending, and
    /// DownLoadCancel relies on that.
    /// </summary>
    Coroutine DelayMergeFile;
    bool CheckDownLoadState()
    {
        return IsDownFileFinish;
    }

    /// <summary>
    /// Removes the cancel listener, so later DownLoadCancel events no longer reach this object. It
    /// then merges, deletes the part files and clears the version record, and only after all that
    /// invokes the callback.
    /// </summary>
    void MergeFile()
    {
        Singleton<MessageCenter>.Instance.RemoveEventListener(eGameLogicEventType.DownLoadCancel, DownLoadCancel);
        MergeFileFunction(saveFile, ThreadNum);
        DeleteCacheFiles();

        MG004.Lib.Define.DownLoadingFileVersionJson.Remove(DownLoadingFileVersionJsonKey);
        
        downLoadCallBack?.Invoke();
        DelayMergeFile = null;
    }

    void DeleteCacheFiles()
    {
        for (int i = 0; i < ThreadNum; i++) {
            FileInfo fileInfo = new FileInfo(FileNames[i]);
            fileInfo.Delete();
        }
    }
    
    /// <summary>
    /// Stops a pending merge and aborts every running request. The listener is removed here only
    /// while a merge is still pending, because MergeFile has already removed it otherwise.
    /// Afterwards it clears SilentDownloading if a silent download was running, or else clears
    /// isForbidSilentDownload.
    /// </summary>
    void DownLoadCancel(object o)
    {
        if(DelayMergeFile != null)
        {
            DelayedTask.Instance.StopCoroutine(DelayMergeFile);
            DelayMergeFile = null;
            Singleton<MessageCenter>.Instance.RemoveEventListener(eGameLogicEventType.DownLoadCancel, DownLoadCancel);
        }
        for (int i = 0; i < httpDownloads.Length; i++)
        {
            RIDownloadHandler httpDownload = httpDownloads[i];
            if(httpDownload!= null)
            {
                httpDownload.Cancel();
            }
        }

        if (SilentDownload.SilentDownloading)
        {
            SilentDownload.SilentDownloading = false;
        }
        else
        {
            SilentDownload.isForbidSilentDownload = false;
        }
    }
    RIDownloadHandler[] httpDownloads;

    /// <summary>
    /// 文件合并
    /// </summary>
    /// <param name="saveFile"></param>
    /// <param name="threadNum"></param>
    void MergeFileFunction(string saveFile, int threadNum)
    {
        // An IO error during the merge is passed on, so MergeFile stops before the part files are
        // deleted and the download is reported done.
        int num = 1024;
        // Parts are appended in index order, which matches their byte ranges, so the output
        // reproduces the resource; FileMode.Create truncates any existing saveFile first.
        byte[] bt = new byte[num];
        using (FileStream fsOutPut = new FileStream(saveFile, FileMode.Create))
        {
            for (int i = 0; i < threadNum; i++)
            {
                using (FileStream fsInput = new FileStream(FileNames[i], FileMode.Open))
                {
                    while (true)
                    {
                        // Read returns 0 at the end of a part, which ends the loop for that part.
                        buffSize = fsInput.Read(bt, 0, num);
                        if (buffSize <= 0)
                        {
                            break;
                        }
                        fsOutPut.Write(bt, 0, buffSize);
                    }
                }
            }
        }
    }
}

/// <summary>
/// Receives one byte range for MultiHttpDownLoad. The constructor opens the part file, seeks to the
/// resume offset, sends a ranged GET with itself as the download handler, and starts a DelayedTask
/// that calls WebRequestError once the request reports an HTTP or network error. A preallocated
/// buffer of 1024 * 200 bytes is passed to the base DownloadHandlerScript.
/// </summary>
public class RIDownloadHandler : DownloadHandlerScript
{
    int threadId;
    MultiHttpDownLoad downLoadObj;
    FileStream fs;
    UnityWebRequest m_webRequest;
    public RIDownloadHandler(MultiHttpDownLoad downLoadObj, int threadId, UnityWebRequest webRequest) : base(new byte[1024* 200])
    {
        this.threadId = threadId;
        this.downLoadObj = downLoadObj;
        this.m_webRequest = webRequest;

        string fileName = downLoadObj.FileNames[threadId];
        // OpenOrCreate keeps the bytes from an earlier run. The seek to SeekStartPos, which Init
        // set to the file's length or 0, makes new data follow them.
        fs = new FileStream(fileName, FileMode.OpenOrCreate, FileAccess.Write);

        fs.Seek(downLoadObj.SeekStartPos[threadId], SeekOrigin.Begin);
        // The range end is StartPos + FileSize, inclusive; with StartPos 3 and FileSize 2 the
        // header is "bytes=3-5", which is three bytes.
        m_webRequest.SetRequestHeader("Range", "bytes=" + downLoadObj.StartPos[threadId] + "-" + (downLoadObj.StartPos[threadId] + downLoadObj.FileSize[threadId]));
        m_webRequest.downloadHandler = this;
        m_webRequest.SendWebRequest();

        CheckErrorCoroutine = DelayedTask.Instance.AddDelayedTask(WebRequestError, CheckError);
    }

    public void Cancel()
    {
        Abort();
    }

    /// <summary>
    /// Shared teardown for cancel, error and completion: it closes the part file, stops the error
    /// poll and aborts the request. The null checks let it run more than once without closing the
    /// file twice.
    /// </summary>
    void Abort()
    {
        if (fs != null)
        {
            fs.Close();
            fs.Dispose();
            fs = null;
        }

        if(CheckErrorCoroutine != null)
        {
            DelayedTask.Instance.StopCoroutine(CheckErrorCoroutine);
            CheckErrorCoroutine = null;
        }

        m_webRequest.Abort();
    }


    Coroutine CheckErrorCoroutine;
    void WebRequestError()
    {
        // Cleared before Abort because this coroutine is the one finishing, so Abort has nothing
        // to stop.
        CheckErrorCoroutine = null;

        Abort();

        // During a silent download the flag is cleared and DownLoadCancel is posted, which aborts
        // this download's other requests through MultiHttpDownLoad.DownLoadCancel. Since
        // SilentDownloading is already false by then, that handler clears isForbidSilentDownload
        // instead. Outside a silent download, the Start scene gets the cancel and EndUpdateLobby
        // events plus the net error panel, while any other scene hands the stop to
        // DownLoadControl.
        if (SilentDownload.SilentDownloading)
        {
            SilentDownload.SilentDownloading = false;
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.DownLoadCancel, null);
        }
        else
        {
            SilentDownload.isForbidSilentDownload = false;
            if(UnityEngine.SceneManagement.SceneManager.GetActiveScene().name.Equals("Start") )
            {
                Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.DownLoadCancel, null);
                Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.EndUpdateLobby, null);
                ManagerRoot.Instance.ShowNetErrorTipPanel();
            }
            else
            {
                Singleton<DownLoadControl>.Instance.StopDownLoad();
            }
        }
    }

    bool CheckError()
    {
        if(m_webRequest.isHttpError || m_webRequest.isNetworkError)
        {
            return true;
        }
        return false;
    }

    protected override void ReceiveContentLength(int contentLength)
    {
    }

    /// <summary>
    /// After Abort sets fs to null, late chunks are no longer written but are still counted. The
    /// shared progress counter is updated with Interlocked.Add, and returning true lets the request
    /// continue.
    /// </summary>
    protected override bool ReceiveData(byte[] data, int dataLength)
    {
        if (fs != null)
        {
            fs.Write(data, 0, dataLength);
        }

        System.Threading.Interlocked.Add(ref FileMd5Manager.curDownLoadedLength, dataLength);//跟新下载字节数
        return true;
    }

    /// <summary>
    /// Abort closes the part file before the slot is flagged, so MergeFile can open it. The
    /// finished flag is then recomputed over all slots, and IsDownFileFinish becomes true for the
    /// merge poll only when every slot is true.
    /// </summary>
    protected override void CompleteContent()
    {
        Abort();
        this.downLoadObj.ThreadStatus[threadId] = true;
        this.downLoadObj.DownFileFinishStatus[threadId] = true;
        bool isCurDownFileFinish = true;
        for (int i = 0; i < this.downLoadObj.ThreadNum; i++)
        {
            if (!this.downLoadObj.DownFileFinishStatus[i])
            {
                isCurDownFileFinish = false;
            }
        }
        this.downLoadObj.IsDownFileFinish = isCurDownFileFinish;
    }

}
