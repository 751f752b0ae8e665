/*
 * Decides which hot-update files must be downloaded and then downloads them at most 20 at a time.
 * CheckMd5 hashes each local file listed in the server's UpdateInfo and compares it with the
 * server MD5. It queues every mismatch in the static bims queue, sums their sizes and returns
 * whether anything needs updating. DownLoadUpdateFiles must be called after CheckMd5. It starts
 * the first batch, and each DownLoadDone pulls the next item from the queue. When the completion
 * count reaches the queued total, it posts HotFixFinish and calls the stored callback. All state
 * is static, so only one check-and-download run can be in progress at a time.
 */
using Google.Protobuf;
using Google.Protobuf.Collections;
using MG004.Lib;
using Msg;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.IO;
using System.Security.Cryptography;
using UnityEngine;
using PRIDENO.Lib;

public class FileMd5Manager
{
    /// <summary>
    /// One queued download. SavePath holds a directory, and FileName is taken from the local path
    /// that was hashed.
    /// </summary>
    public struct BundleInfo
    {
        public string Url { get; set; }
        public string SavePath { get; set; }
        public string FileName { get; set; }
        public string DownLoadingFileVersionJsonKey { get; set; }
        public ByteString NewFileVersion { get; set; }
        public ByteString OldFileVersion { get; set; }
        public int FileLength { get; set; }
    }

    /// <summary>
    /// Upper bound on simultaneous MultiHttpDownLoad instances started by DownLoadUpdateFiles.
    /// </summary>
    private const int maxThreadCount = 20;
    static Queue<BundleInfo> bims = new Queue<BundleInfo>();
    private static DownLoadCallBack downLoadCallBack;
    public static long allfilesLength;//所有文件总大小
    public static long curDownLoadedLength;//当前已经下载大小

    /// <summary>
    /// Marks the start of the comparison and is reset to mark the start of the download when files
    /// are queued.
    /// </summary>
    static DateTime beforDT;
    private static int totalFileCount;
    /// <summary>
    /// Counts finished downloads. It is compared with totalFileCount to detect the end of the whole
    /// batch.
    /// </summary>
    private static int curDownCount = 0;

    public static bool CheckMd5(UpdateInfo UpdateInfo, DownLoadCallBack downLoadCallBack, string dataLocation = "lobby", bool IsUseNewestVersion=true)
    {
        beforDT = DateTime.Now;
        // The stopwatch runs only around the hash calls, so its total is pure hashing time and
        // excludes URL and path work.
        Stopwatch stopwatch = new Stopwatch();
        //总耗时比较
        long getmd5TotalTime = 0;

        bims.Clear();

        FileMd5Manager.downLoadCallBack = downLoadCallBack;
        string location = dataLocation.ToLower();
        MapField<string, FileList> tmpMap = UpdateInfo.StagesFileInfoMap;
        // The stage named by dataLocation, lowercased, must exist in the map, or the indexer
        // throws.
        RepeatedField<fileInfo> lobbyFileInfo=tmpMap[location].Info;
        ByteString newFileVersionBytes = null;
        allfilesLength = 0;
        curDownLoadedLength = 0;
        for (int i = 0; i < lobbyFileInfo.Count; i++)
        {
            fileInfo infoT = lobbyFileInfo[i];
            string nameFile = infoT.NamePath;
            var filePath = Define.GetExistFilePath(nameFile, IsUseNewestVersion);
            stopwatch.Start();
            byte[] fileMD5Bytes = GetMD5HashFromFile(filePath);
            stopwatch.Stop();
            // A missing file hashes to null, which never equals the server MD5, so absent files
            // are always queued.
            if (fileMD5Bytes != null)
                newFileVersionBytes = ByteString.CopyFrom(fileMD5Bytes);
            else
                newFileVersionBytes = null;
            var str_old = "";
            var oriFileVersion = infoT.Md5;
            // ByteString compares contents here, so a file is queued only when its bytes hash
            // differently from the server's value.
            if (newFileVersionBytes != oriFileVersion)
            {
                var url = Define.GetHotfixUrl(nameFile, IsUseNewestVersion);
                //如果是最新版本，则存储在Newst文件夹下
                var savePath = Application.persistentDataPath + "/Android/" + nameFile;
                if (IsUseNewestVersion)
                {
                    savePath = Define.NewestDirectory + "/" + nameFile;
                }
                var saveDir = Path.GetDirectoryName(savePath);
                var saveFileName = Path.GetFileName(filePath);
                // str_old stays empty unless a previous download of this file left its version
                // recorded in DownLoadingFileVersionJson.
                if (Define.DownLoadingFileVersionJson.ContainsKey(nameFile))
                {
                    str_old = Define.DownLoadingFileVersionJson[nameFile].ToString();
                }
                int fileLength = infoT.FileLength;

                bims.Enqueue(new BundleInfo() { Url = url, SavePath = saveDir, FileName = saveFileName, DownLoadingFileVersionJsonKey = nameFile, NewFileVersion = oriFileVersion, OldFileVersion = ByteString.FromBase64(str_old), FileLength = fileLength });
                allfilesLength += fileLength;//统计所有文件长度
            }
        }
        // Any stage other than lobby also checks the shared "stages" list. Those files are always
        // looked up and saved under persistentDataPath/Android, while their URL still follows
        // IsUseNewestVersion.
        if (!location.Equals("lobby"))
        {
            lobbyFileInfo = tmpMap["stages"].Info;
            for (int i = 0; i < lobbyFileInfo.Count; i++)
            {
                fileInfo infoT = lobbyFileInfo[i];
                string nameFile = infoT.NamePath;
                var filePath = Define.GetExistFilePath(nameFile,false);
                stopwatch.Start();
                byte[] fileMD5Bytes = GetMD5HashFromFile(filePath);
                stopwatch.Stop();
                if (fileMD5Bytes != null)
                    newFileVersionBytes = ByteString.CopyFrom(fileMD5Bytes);
                else
                    newFileVersionBytes = null;
                var str_old = "";
                var oriFileVersion = infoT.Md5;
                if (newFileVersionBytes != oriFileVersion)
                {
                    var uri = Define.GetHotfixUrl(nameFile, IsUseNewestVersion);
                    var savePath = Application.persistentDataPath + "/Android/" + nameFile;
                    var saveDir = Path.GetDirectoryName(savePath);
                    var saveFileName = Path.GetFileName(filePath);
                    if (Define.DownLoadingFileVersionJson.ContainsKey(nameFile))
                    {
                        str_old = Define.DownLoadingFileVersionJson[nameFile].ToString();
                    }
                    int fileLength = infoT.FileLength;

                    bims.Enqueue(new BundleInfo() { Url = uri, SavePath = saveDir, FileName = saveFileName, DownLoadingFileVersionJsonKey = nameFile, NewFileVersion = oriFileVersion, OldFileVersion = ByteString.FromBase64(str_old), FileLength = fileLength });
                    allfilesLength += fileLength;//统计所有文件长度
                }
            }
        }
        getmd5TotalTime = stopwatch.ElapsedMilliseconds;
        TimeSpan useTime = DateTime.Now.Subtract(beforDT);
        XHLog.Error($"比对版本完成！总共花费{useTime.TotalSeconds}秒");
        XHLog.Error($"GetMd5TotalTime: {getmd5TotalTime}毫秒{getmd5TotalTime / 1000.0d}秒");
        // totalFileCount and curDownCount are only reset when something is queued.
        if (bims.Count > 0)
        {
            curDownCount =0;
            totalFileCount = bims.Count;
            beforDT = DateTime.Now;
            return true;
        }
        else
        {
            XHLog.Error("无需更新...");
            return false;
        }
    }

    /// <summary>
    /// A silent download only raises SilentDownloading. A foreground download cancels a running
    /// background one through DownLoadCancel and blocks new ones until it finishes.
    /// </summary>
    public static void DownLoadUpdateFiles(bool silentDownload = false)
    {
        if (silentDownload)
        {
            SilentDownload.SilentDownloading = true;
        }
        else
        {
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.DownLoadCancel, null);
            SilentDownload.isForbidSilentDownload = true;
        }

        XHLog.Error($"开始更新下载文件...总大小{allfilesLength *1.0d/Define.bytes1M:N2}M 文件数量:{bims.Count}");

        // For example, with 45 queued files, 20 downloads start here. The first 25 completions
        // each start one more, and the remaining 20 completions only count up.
        int n = Math.Min(maxThreadCount, totalFileCount);
        for (int i = 0; i < n; i++)
        {
            StartDownOneBundleInfo();
        }
    }

    private static void StartDownOneBundleInfo()
    {
        if (bims.Count > 0)
        {
            BundleInfo bi = bims.Dequeue();
            XHLog.Error("下载文件名字:" + bi.FileName);
            var mhdl = new MultiHttpDownLoad();
            mhdl.DownLoad(bi.Url, bi.SavePath, bi.FileName, bi.DownLoadingFileVersionJsonKey, bi.NewFileVersion.ToBase64(), bi.OldFileVersion.ToBase64(), bi.FileLength, DownLoadDone);
        }
    }

    /// <summary>
    /// Called once per finished file. The finish work runs only on the completion that makes
    /// curDownCount equal totalFileCount.
    /// </summary>
    private static void DownLoadDone()
    {
        curDownCount++;
        if (bims.Count > 0)
            StartDownOneBundleInfo();
        else
        {
            if (curDownCount == totalFileCount)
            {
                XHLog.Log("全部文件更新完毕...");
                var useTime = DateTime.Now.Subtract(beforDT);
                XHLog.Error($"下载总时长！总共花费{useTime.TotalSeconds}秒");
                Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.HotFixFinish, null);
                // Clears whichever silent-download flag DownLoadUpdateFiles raised for this run.
                if (SilentDownload.SilentDownloading)
                {
                    SilentDownload.SilentDownloading = false;
                }
                else
                {
                    SilentDownload.isForbidSilentDownload = false;
                }
                downLoadCallBack?.Invoke();
            }
        }
    }
    /// <summary>
    /// 得到文件的MD5验证码
    /// </summary>
    public static byte[] GetMD5HashFromFile(string fileName)
    {
        // Paths inside StreamingAssets are turned into relative paths and read through
        // BetterStreamingAssets, which needs BetterStreamingAssets.Initialize to have run. Other
        // paths are read from disk. Either kind returns null when the file does not exist.
        if (fileName.Contains(Application.streamingAssetsPath))
        {
            fileName = fileName.Replace(Application.streamingAssetsPath, "");
          
            if (BetterStreamingAssets.FileExists(fileName))
            {
                var stream = BetterStreamingAssets.OpenRead(fileName);
                byte[] result = new MD5CryptoServiceProvider().ComputeHash(stream);
                stream.Close();
                return result;
            }
            else
            {
                return null;
            }
        
        }
        else if (File.Exists(fileName))
        {
            FileStream file = new FileStream(fileName, FileMode.Open, FileAccess.Read);
            byte[] result = new MD5CryptoServiceProvider().ComputeHash(file);
            file.Close();
            return result;
        }
        else
            return null;
    }
}
