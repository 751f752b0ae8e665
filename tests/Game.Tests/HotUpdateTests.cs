using System;
using System.IO;
using System.Security.Cryptography;
using System.Text;
using MG004;
using MG004.Lib;
using UnityEngine;
using UnityEngine.EventSystems;
using Xunit;

/// <summary>The hot update from the server's newest asset folder, through the Start scene.</summary>
public class HotUpdateTests : GameTest
{
    const string Cfg = "data/lobby/cfgdata/cfg_data.ab", Bgm = "data/lobby/prefab/bgmaudiosource.ab", Stage = "data/stage2/stage2.ab";
    readonly string root;

    public HotUpdateTests() : this(Directory.CreateTempSubdirectory("hot-update-").FullName) { }
    HotUpdateTests(string root) : base(root) { this.root = root; }

    public override void Dispose()
    {
        base.Dispose();
        Directory.Delete(root, true);
    }

    static byte[] Shipped(string name) => File.ReadAllBytes(Path.Combine(AppContext.BaseDirectory, "StreamingAssets/Android", name));
    static byte[] Edit(string name, string from, string to) => Encoding.UTF8.GetBytes(Encoding.UTF8.GetString(Shipped(name)).Replace(from, to));

    /// <summary>Puts a file into the server's folder of an asset version.</summary>
    void Serve(int version, string name, byte[] bytes)
    {
        string path = Path.Combine(root, version.ToString(), "Android", name);
        Directory.CreateDirectory(Path.GetDirectoryName(path));
        File.WriteAllBytes(path, bytes);
    }

    string NewestDir(string name) => Path.Combine(Persistent, "Android/NewestDirectory", name);

    [Fact]
    public void NewerVersionDownloadsChangedFilesInRangesResumesItsPartFileAndReloadsStart()
    {
        byte[] cfg2 = Edit(Cfg, "Wheat", "Barley"), cfg3 = Edit(Cfg, "Wheat", "Oat");
        byte[] bgm2 = Encoding.UTF8.GetBytes("prefab AudioSource Canvas\n"), bgm3 = Encoding.UTF8.GetBytes("prefab AudioSource Text\n");
        Serve(2, Cfg, cfg2);
        Serve(2, Bgm, bgm2);
        Serve(3, Cfg, cfg3);
        Serve(3, Bgm, bgm3);
        byte[] stage = Encoding.UTF8.GetBytes("text\nstage two\n");
        Serve(3, Stage, stage);
        // An interrupted run of this app: half of version 3's cfg_data in its part file, and a part file of
        // version 2's bgm, each with the version it was downloading for.
        int half = cfg3.Length / 2;
        Directory.CreateDirectory(Path.GetDirectoryName(NewestDir(Cfg)));
        Directory.CreateDirectory(Path.GetDirectoryName(NewestDir(Bgm)));
        File.WriteAllBytes(NewestDir(Cfg) + "0.dat", cfg3[..half]);
        File.WriteAllBytes(NewestDir(Bgm) + "0.dat", bgm2);
        string B64(byte[] b) => Convert.ToBase64String(MD5.HashData(b));
        IOHelper.Save(new InfoVersion { Gameversion = "1.0.0", DownLoadingFileVersion = $"{{\"{Cfg}\":\"{B64(cfg3)}\",\"{Bgm}\":\"{B64(bgm2)}\"}}" });

        BootStartScene();
        RunUntil(() => Define.Assetversion == "3");
        // Only the rest of the resumed part was fetched (its byte range), the stale part was fetched anew.
        Assert.Equal(cfg3.Length + bgm3.Length, FileMd5Manager.allfilesLength);
        Assert.Equal(cfg3.Length - half + bgm3.Length, FileMd5Manager.curDownLoadedLength);
        GameObject hall = GameObject.Find("HallController");
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.LoginPanel && GameObject.Find("HallController") != hall);

        Assert.Equal(cfg3, File.ReadAllBytes(Path.Combine(Persistent, "Android", Cfg)));
        Assert.Equal(bgm3, File.ReadAllBytes(Path.Combine(Persistent, "Android", Bgm)));
        Assert.True(File.Exists(Path.Combine(Persistent, "Android/Update.bin")));
        Assert.Equal("3", PlayerPrefs.GetString("Assetversion"));
        Assert.Equal("3", Define.Assetversion);
        // Back in Start, the silent download goes through the stages of the new Update.bin.
        RunUntil(() => PlayerPrefs.GetInt("SilentDownloadIndex", 0) == 13);
        Assert.Equal(stage, File.ReadAllBytes(Define.GetExistFilePath(Stage)));
    }

    [Fact]
    public void AFailedDownloadShowsTheNetErrorPanelWhoseRetryRunsTheUpdateListAgain()
    {
        byte[] cfg3 = Edit(Cfg, "Wheat", "Oat");
        Serve(3, Cfg, cfg3);
        string served = Path.Combine(root, "3/Android", Cfg);
        // The file is gone from the server once the lobby download starts: HTTP 404.
        int lobbyRuns = 0;
        Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.StartUpdateLobby, o => { if (lobbyRuns++ == 0) File.Move(served, served + ".gone"); });

        BootStartScene();
        RunUntil(() => UIManager.GetInstance.getTopPanel() is NetErrorTipPanel);
        Assert.Equal("1", Define.Assetversion);
        File.Move(served + ".gone", served);
        ExecuteEvents.Click(((NetErrorTipPanel)UIManager.GetInstance.getTopPanel()).RetryBtn);
        RunUntil(() => Define.Assetversion == "3");

        Assert.Equal(2, lobbyRuns);
        Assert.Equal(cfg3, File.ReadAllBytes(Path.Combine(Persistent, "Android", Cfg)));
    }

    [Fact]
    public void DownLoadCancelStopsAStageDownloadAndHotFixFinishClosesItsPanel()
    {
        byte[] stage = Encoding.UTF8.GetBytes("text\nstage two\n");
        Serve(3, Stage, stage);
        // This device already runs asset version 3, with its Update.bin, and has no silent download left.
        Directory.CreateDirectory(Path.Combine(Persistent, "Android"));
        File.WriteAllBytes(Path.Combine(Persistent, "Android/Update.bin"),
            new System.Net.Http.HttpClient().GetByteArrayAsync(Server.BaseUrl + "/resource_debug/3/Android/Update.bin").Result);
        IOHelper.Save(new InfoVersion { Gameversion = "1.0.0", Assetversion = "3" });
        PlayerPrefs.SetInt("SilentDownloadIndex", 13);
        BootToLogin();

        int done = 0;
        EngineLoop.Post(() =>
        {
            ManagerRoot.Instance.CheckDownLoad("Stage2", () => done++);
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.DownLoadCancel);
        });
        RunUntil(() => UIManager.GetInstance.getTopPanel() is DownLoadingPanel);
        RunFor(1);
        Assert.Equal(0, done);
        Assert.False(File.Exists(NewestDir(Stage)));

        EngineLoop.Post(() => ManagerRoot.Instance.CheckDownLoad("Stage2", () => done++));
        RunUntil(() => done == 1);
        Assert.Null(Singleton<DownLoadControl>.Instance.downLoadingPanel);
        Assert.NotEqual(UIPanelTypeEnum.DownLoadingPanel, UIManager.GetInstance.getTopPanelType());
        Assert.Equal(stage, File.ReadAllBytes(NewestDir(Stage)));

        // A merge that fails (a folder stands where the file goes) is not reported done; its part stays.
        string copy = NewestDir(Stage) + ".copy";
        Directory.CreateDirectory(copy);
        var download = new MultiHttpDownLoad();
        EngineLoop.Post(() => download.DownLoad(Server.BaseUrl + "/resource_debug/3/Android/" + Stage, Path.GetDirectoryName(copy), Path.GetFileName(copy), copy, "3", "3", stage.Length, () => done++));
        RunUntil(() => download.IsDownFileFinish);
        RunFor(0.5f);
        Assert.Equal(1, done);
        Assert.Equal(stage, File.ReadAllBytes(copy + "0.dat"));
    }
}
