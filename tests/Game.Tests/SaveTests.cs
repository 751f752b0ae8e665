/*
 * Enters the farm map, changes model state and adds an unfinished download record, then pauses the
 * engine to write the saves. Both files under Save, named by type full name, must hold no plain
 * JSON brace, and must read back through UserInfoModel.ReadData and IOHelper.Read with the same
 * values.
 */
using System.IO;
using LitJson;
using MG004.Lib;
using MG004.UserInfo;
using Newtonsoft.Json;
using UnityEngine;
using Xunit;

/// <summary>The device saves (IOHelper), written when the game pauses.</summary>
public class SaveTests : GameTest
{
    [Fact]
    public void PauseSavesTheUserStorageAndTheDownloadRecordEncryptedAndTheyReadBackEqual()
    {
        FarmTests.EnterMap();
        UserInfoModel.Instance.mInfoUserLand.data.receive_coin_data.num = 7;
        MainUIControl.Instance.MainUi.coolTime = 60;
        // As an unfinished download leaves it (MultiHttpDownLoad), with a quote to survive the JSON in JSON.
        Define.DownLoadingFileVersionJson["data/stage2/stage2.ab"] = "md5\"v3";
        long now = DataUtil.GetUnixTime();
        EngineLoop.SendPause(true);

        foreach (string name in new[] { typeof(UserInfoStorage).FullName, typeof(InfoVersion).FullName })
            Assert.DoesNotContain("{", File.ReadAllText(Path.Combine(Persistent, "Save", name)));
        UserInfoModel read = new UserInfoModel();
        read.ReadData();
        Assert.Equal(JsonConvert.SerializeObject(UserInfoModel.Instance.mInfoStorage), JsonConvert.SerializeObject(read.mInfoStorage));
        Assert.Equal((7, 9), (read.mInfoStorage.GoldGetNum, read.mInfoStorage.GuildStep));
        // GoldStartTime is the pause time plus the 60 s cool time, with one second of slack.
        Assert.InRange(read.mInfoStorage.GoldStartTime, now + 60, now + 61);

        InfoVersion version = new InfoVersion();
        IOHelper.Read(ref version);
        Assert.Equal("1.0.0", version.Gameversion);
        // The record is kept as a JSON string inside the version save, so it is parsed a second
        // time.
        Assert.Equal("md5\"v3", (string)JsonMapper.ToObject(version.DownLoadingFileVersion)["data/stage2/stage2.ab"]);
    }
}
