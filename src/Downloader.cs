/*
 * Prepares a file download: DownloadFile makes sure the target folder exists, removes an old file
 * at the save path, stores the callbacks and wraps a GET UnityWebRequest with this downloader in a
 * FileDownloadHandler.
 */
using System.IO;
using UnityEngine;
using UnityEngine.Networking;

public class Downloader
{
    public string saveFile = string.Empty;

    public DownloadStateCallback downloadStateCallback;

    public DownloadProgressCallback downloadProgressCallback;

    public FileDownloadHandler httpDownload = null;

    private void Init()
    {
    }

    public static Downloader DownloadFile(string resourceURL, string savePath,
        DownloadStateCallback stateCallback = null, DownloadProgressCallback progressCallback = null)
    {
        Downloader downloader = new Downloader();
        string dir = Path.GetDirectoryName(savePath);
        if (!Directory.Exists(dir))
            Directory.CreateDirectory(dir);
        else
        {
            //下载之前把正在下载的临时文件删掉。
            FileInfo fileInfo = new FileInfo(savePath);
            if (fileInfo.Exists)
            {
                fileInfo.Delete();
            }
        }

        downloader.saveFile = savePath;
        downloader.downloadStateCallback = stateCallback;
        downloader.downloadProgressCallback = progressCallback;
        UnityWebRequest unityWebRequest = UnityWebRequest.Get(resourceURL);
        downloader.httpDownload = new FileDownloadHandler(downloader, unityWebRequest);
        return downloader;
    }
}
