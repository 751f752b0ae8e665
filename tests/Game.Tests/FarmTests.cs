/*
 * Drives the farm through the booted game and its server. EnterMap boots a returning user into the
 * main map. Call and ServerLand run work on the engine loop and wait for the result. The tests
 * check that plant, upgrade, harvest, gold sync, logout, local-data deletion and config loading
 * change both the client models and the server's record. Refused requests must leave the models as
 * they were and show the server's message as a tip.
 */
using System;
using System.IO;
using System.Net.Http;
using Lib;
using MG004;
using MG004.Build;
using MG004.Common;
using MG004.Harvest;
using MG004.Lib;
using MG004.UserInfo;
using Newtonsoft.Json;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

public class FarmTests : GameTest
{
    /// <summary>
    /// The device caches unsynced gold in PlayerPrefs under "ALLGOLD" plus the user id, here the
    /// seed user 1001.
    /// </summary>
    const string GoldKey = "ALLGOLD1001";

    /// <summary>
    /// Boots as the seed user returning with a saved login (guide done, ID card checked): the land loads and the main map,
    /// built by the host as its engine scene would be (StartScene.BuildMainGameMap), is entered.
    /// </summary>
    internal static void EnterMap()
    {
        // The saved login and finished guide step make the boot skip the login and guide panels.
        IOHelper.Save(new ItemUserInfo { user_id = "1001", user_token = "seed-token-1001" });
        IOHelper.Save(new UserInfoStorage { GuildStep = 9 });
        var check = new HttpRequestMessage(HttpMethod.Post, Environment.GetEnvironmentVariable("GAME_HOST") + "/api/index/check_idcard")
            { Content = new StringContent("{\"realname\":\"张三\",\"id_card\":\"11010119900307001X\"}") };
        check.Headers.Add("token", "seed-token-1001");
        // Send is synchronous, so the server has recorded the check before the boot asks for it.
        new HttpClient().Send(check);
        // Registering the builder lets the boot's scene load of MainGameMap find the scene.
        EngineLoop.RegisterScene("MainGameMap", StartScene.BuildMainGameMap);
        BootStartScene();
        // Waiting only for the scene is not enough: MainUi is set after the scene becomes active.
        RunUntil(() => SceneManager.GetActiveScene().name == "MainGameMap" && MainUIControl.Instance.MainUi != null);
    }

    /// <summary>Runs a request with an Action&lt;bool&gt; callback on the loop and returns what it reported.</summary>
    internal static bool Call(Action<Action<bool>> request)
    {
        // Null means the callback has not reported yet.
        bool? result = null;
        EngineLoop.Post(() => request(ok => result = ok));
        RunUntil(() => result != null);
        // Value cannot throw here, because RunUntil fails the test on timeout before the result is
        // read.
        return result.Value;
    }

    /// <summary>The user's land as the server now keeps it.</summary>
    static InfoUserLand ServerLand()
    {
        InfoUserLand land = null;
        // The async lambda sets land only when the server's reply arrives, a few frames after
        // posting.
        EngineLoop.Post(async () => land = await NetUtil.PostOnce<InfoUserLand>("userland/user_land", ""));
        RunUntil(() => land != null);
        return land;
    }

    [Fact]
    public void PlantUpgradeAndHarvestReachTheServerAndUpdateTheModels()
    {
        EnterMap();
        Assert.True(Call(a => BuildNet.Instance.ReqLandPlant(2, 103, a)));
        Assert.True(Call(a => BuildNet.Instance.ReqLandUpgrade(1, 10, a)));
        // Fertilizer was 20 at entry, as the refusal test shows; the upgrade's cost of 10 leaves
        // 10.
        Assert.Equal(10f, UserInfoModel.Instance.AllFertilizerNum);
        // The method group fits Action<Action<bool>>, since the harvest takes only the callback.
        Assert.True(Call(HarvestNet.Instance.ReqLandHarvest));
        Assert.Equal((1, 1), (LandDataModel.Instance.userHarvest.user_harvest_num, LandDataModel.Instance.userHarvest.need_plant_num));
        Assert.Equal(1.5f, HarvestNet.Instance.HarvestGetSeedNum);

        InfoUserLand land = ServerLand();
        // List index 1 is read as land 2 and index 0 as land 1.
        Assert.Equal(103, land.data.user_land_list[1].crop_id);
        Assert.Equal(2, land.data.user_land_list[0].land_level);
    }

    [Fact]
    public void RefusedFarmRequestsShowTheServersMessageAndLeaveTheModels()
    {
        EnterMap();
        // Land 1 does not accept crop 103, though land 2 does in the test above.
        Assert.False(Call(a => BuildNet.Instance.ReqLandPlant(1, 103, a)));
        Assert.True(TipShown("该土地不能种植此作物"));
        // A cost of 99 exceeds the 20 fertilizer held, so the model keeps 20.
        Assert.False(Call(a => BuildNet.Instance.ReqLandUpgrade(1, 99, a)));
        Assert.True(TipShown("肥料不足"));
        Assert.Equal(20f, UserInfoModel.Instance.AllFertilizerNum);

        Assert.True(Call(HarvestNet.Instance.ReqLandHarvest));
        // A second harvest needs one more planting first, so it is refused and the harvest count
        // stays 1.
        Assert.False(Call(HarvestNet.Instance.ReqLandHarvest));
        Assert.True(TipShown("还需种植1次才能收获"));
        Assert.Equal(1, LandDataModel.Instance.userHarvest.user_harvest_num);
    }

    [Fact]
    public void PauseAndQuitSyncTheLandsAndGoldAndSaveThemOnTheDevice()
    {
        EnterMap();
        UserInfoModel.Instance.SetAllGoldNum(new BigVal(500));
        LandDataModel.Instance.BuildDataDic[1].BuildLeve = 4;
        // Pausing caches the gold under GoldKey at once. The key is removed only when the server
        // confirms the sync, which RunUntil waits for.
        EngineLoop.SendPause(true);
        Assert.True(PlayerPrefs.HasKey(GoldKey));
        RunUntil(() => !PlayerPrefs.HasKey(GoldKey));
        InfoUserLand land = ServerLand();
        // The server's 1000 plus the 500 set here is 1500, stored as "1.5K".
        Assert.Equal("1.5K", land.data.user_info.coin);
        // The land's BuildLeve of 4 reaches the server as current_crop_weight.
        Assert.Equal(4, land.data.user_land_list[0].crop_info.current_crop_weight);
        LandDataStorage saved = new LandDataStorage();
        IOHelper.Read(ref saved, false);
        Assert.Equal(4, saved.BuildDataDic[1].BuildLeve);

        UserInfoModel.Instance.SetAllGoldNum(new BigVal(500));
        Application.Quit();
        EngineLoop.Run(1);
        Assert.True(PlayerPrefs.HasKey(GoldKey));
        RunUntil(() => !PlayerPrefs.HasKey(GoldKey));
        // Quitting syncs another 500: 1500 + 500 = 2000, shown as "2K".
        Assert.Equal("2K", ServerLand().data.user_info.coin);
    }

    [Fact]
    public void LogoutClearsTheSessionAndTheModelsAfterTheSyncAndReturnsToLogin()
    {
        EnterMap();
        EngineLoop.Post(() => ManagerRoot.Instance.DoLogout());
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.LoginPanel);

        // The token starts as "x", so only a read that overwrites it can yield the expected "".
        ItemUserInfo saved = new ItemUserInfo { user_token = "x" };
        IOHelper.Read(ref saved);
        // The token must be cleared in three places: the saved file, NetUtil's session and
        // PlayerPrefs.
        Assert.Equal(("", "", ""), (saved.user_token, NetUtil.UserToken, PlayerPrefs.GetString("UserToken")));
        Assert.Equal("", LoginModel.Instance.UserId);
        Assert.Empty(LandDataModel.Instance.BuildDataDic);
        Assert.Empty(CollectModel.Instance.CollectDic);
    }

    [Fact]
    public void LocalDataDeleteRemovesTheDownloadedDataAndItsRecord()
    {
        BootToLogin();
        Directory.CreateDirectory(Persistent + "/Android/data/stages");
        File.WriteAllText(Persistent + "/Android/data/stages/stage1", "x");
        // Recording the file's version gives the deletion a record to remove as well as the
        // folder.
        Define.DownLoadingFileVersionJson["stages/stage1"] = "2";
        Define.SaveDowningFileVerJson();

        ManagerRoot.Instance.UserDeleteAsset();
        Assert.False(Directory.Exists(Persistent + "/Android/data"));
        InfoVersion saved = new InfoVersion();
        IOHelper.Read(ref saved);
        Assert.Equal("", saved.DownLoadingFileVersion);
        Assert.False(Define.DownLoadingFileVersionJson.ContainsKey("stages/stage1"));
    }

    [Fact]
    public void InitConfigFillsTheTablesSortsTheIdsAndThrowsOnARepeatedCrop()
    {
        // Crops and scenes are listed out of id order, so the sorted lists below show that sorting
        // took place.
        InfoGameIndex info = JsonConvert.DeserializeObject<InfoGameIndex>(@"{code:1,data:{unit_arr:['','K','M'],
            land_list:[{land_id:2,land_price:'1K',crop_ids:'102,101',land_addition:'1.2',land_fertilizer:'20'}],
            crop_list:[{crop_id:102,crop_title:'玉米',crop_type:2,land_color:2,initial_space:8,crop_unique:'corn'},
                       {crop_id:101,crop_title:'小麦',crop_type:1,land_color:1,initial_space:5,crop_unique:'wheat'}],
            scene_list:[{id:2,scene_name:'b'},{id:1,scene_name:'a'}]}}");
        ManagerRoot root = new GameObject().AddComponent<ManagerRoot>();
        root.InitConfig(info);

        Assert.Equal("1K", CfgModel.Instance.LandDataDic[2].LandPrice);
        // LandType is built from land_color (2 gives "Land2") and BaseProductTime from
        // initial_space.
        Assert.Equal(("Land2", 8, "玉米"), (CfgModel.Instance.BuildDataDic[102].LandType, CfgModel.Instance.BuildDataDic[102].BaseProductTime, CfgModel.Instance.BuildDataDic[102].Name));
        Assert.Equal("wheat", LandDataModel.Instance.CropUniqueDic[101]);
        Assert.Equal(new[] { 101, 102 }, TradingCenterModel.Instance.BuildIDList);
        // SceneIDList is sorted, while sceneListConfigList keeps the server's order, so its first
        // entry has id 2.
        Assert.Equal(new[] { 1, 2 }, ChangeSceneModel.Instance.SceneIDList);
        Assert.Equal(2, ChangeSceneModel.Instance.sceneListConfigList[0].id);
        // unit_arr from the config replaces BigVal's units, so 1500 prints with "K".
        Assert.Equal("1.5K", new BigVal(1500).ToString());

        // Loading the same crops a second time adds repeated ids, and the call throws.
        Assert.Throws<ArgumentException>(() => root.InitConfig(info));
    }
}
