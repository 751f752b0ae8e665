/*
 * Streams a UnityWebRequest body straight into the Downloader's save file and reports start,
 * progress, finish and error through the Downloader's callbacks. The constructor opens the file,
 * attaches itself, sends the request and registers an error watch with DelayedTask. Abort releases
 * the file, the watch and the request, and it runs on cancel, on error and on completion.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

public class FileDownloadHandler : DownloadHandlerScript
{
    private Downloader downloader;
    private UnityWebRequest m_webRequest;
    private FileStream fs;
    private Coroutine CheckErrorCoroutine;
    private float totalContentLength;
    private int curDownLength;

    /// <summary>
    /// The 409600-byte buffer passed to the base class is reused for each chunk, so ReceiveData
    /// gets at most that many bytes per call.
    /// </summary>
    public FileDownloadHandler(Downloader downloader,UnityWebRequest webRequest):base(new byte[409600])
    {
        this.downloader = downloader;
        m_webRequest = webRequest;

        var path = downloader.saveFile;
        fs = new FileStream(path, FileMode.OpenOrCreate, FileAccess.Write);

        m_webRequest.downloadHandler = this;
        m_webRequest.SendWebRequest();

        // The returned coroutine is kept so Abort can stop the error watch once the download ends.
        CheckErrorCoroutine = DelayedTask.Instance.AddDelayedTask(WebRequestError, CheckError);
    }

    public void Cancel()
    {
        Abort();
    }

    void Abort()
    {
        if(fs != null)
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
    void WebRequestError()
    {
        // Cleared before Abort so Abort does not stop the coroutine that is running this method.
        CheckErrorCoroutine = null;

        Abort();

        downloader.downloadStateCallback?.Invoke(DownloadState.Error, null);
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
        totalContentLength = contentLength;

        downloader.downloadStateCallback?.Invoke(DownloadState.Start,contentLength);
    }

    protected override bool ReceiveData(byte[] data, int dataLength)
    {
        curDownLength += dataLength;
        fs?.Write(data, 0, dataLength);

        // totalContentLength is a float, so this is a float division: 102400 of 409600 bytes gives
        // 0.25.
        float curDownProgress = curDownLength / totalContentLength;
        downloader.downloadProgressCallback?.Invoke(curDownProgress);

        // Returning true tells Unity to keep delivering data.
        return true;
    }

    protected override void CompleteContent()
    {
        Abort();

        downloader.downloadStateCallback?.Invoke(DownloadState.Finish, null);
    }
}
