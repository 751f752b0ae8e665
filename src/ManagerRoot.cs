/*
 * Runs startup, hot-update, login-data loading and save-on-exit for a Unity game as one persistent
 * scene object. Start loads the local config bundle, then fetches the index config from the
 * server, builds the config tables and calls Init, which loads the saved user and fetches game
 * parameters. Those parameters decide between opening the app update panel and checking assets.
 * The asset check may download Update.bin, compare file hashes, move the downloaded files into the
 * live directory and reload the Start scene. Static Define fields and Singleton models carry the
 * versions, paths and game data between these steps, and pause, quit and logout all save through
 * StorageAllData.
 */
using Boomlagoon.JSON;
using Google.Protobuf;
using LitJson;
using Msg;
using MG004.Common;
using MG004.Harvest;
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Security.Cryptography.X509Certificates;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;
using PRIDENO.Lib;
using MG004.UserInfo;
using System.Net.Security;
using MG004.Login;
using MG004;
using MG004.Lib;
using Lib;

/// <summary>
/// Kept alive across scene loads and reachable through the static Instance, which is assigned in
/// Start, so callers that run before Start see null.
/// </summary>
public class ManagerRoot : MonoBehaviour
{
    /// <summary>
    /// Resource version reported by the server, stored by GetGameParam or GetNetConfig and compared
    /// by TryCheckUpdateAsset with the installed and downloaded versions.
    /// </summary>
    private string newestAssetVersion = "";
    public static ManagerRoot Instance;
    /// <summary>
    /// Start time for the elapsed seconds logged by the config fetches and the directory move; each
    /// of them overwrites it.
    /// </summary>
    private DateTime beforDT;
    private void Start()
    {
        // The static handle is set and the object is kept across scenes before any loading starts,
        // so the async callbacks below can still reach this instance after a scene change.
        Instance = this;
        DontDestroyOnLoad(this.gameObject);
        // Process-wide callback for every ServicePointManager HTTPS connection; it accepts a
        // certificate only when CheckValidationResult reports no policy errors.
        System.Net.ServicePointManager.ServerCertificateValidationCallback = CheckValidationResult;
        System.Net.ServicePointManager.CheckCertificateRevocationList = false;
        
        // Runs synchronously before the server request, so CfgModel holds the bundled config
        // before GetIndexConfig's data is layered on top.
        LoadCfgData();

        GetIndexConfig();
    }

    /// <summary>
    /// Runs only after GetIndexConfig succeeds. It restores local versions and the saved user token
    /// before GetGameParam starts the version check.
    /// </summary>
    public void Init()
    {
        Define.InitAssetversion();
        TipsView.initPrefab();
        LoadUserInfo();


         GetGameParam();

    }

    private int DtimeNum = 2;
    private void UploadClientDeviceInfo()
    {
        StartCoroutine(WaitForUntilGetUuid());        
    }

    /// <summary>
    /// Waits one frame, then polls each frame until the SDK reports a uuid, so the device report
    /// never goes out with a missing id.
    /// </summary>
    private IEnumerator WaitForUntilGetUuid()
    {
        yield return null;
        yield return new WaitUntil(() =>
        {
            return !UNITY2SDK.instance.uuid.Equals("");
        });

        JsonData Param = new JsonData();
        Param["deviceId"] = UNITY2SDK.instance.uuid;
        Param["brand"] = UNITY2SDK.instance.GetPhoneBrand();
        Param["model"] = SystemInfo.deviceModel;
        Param["device_type"] = DeviceUtil.GetDeviceType();
        Param["umeng_token"] = UNITY2SDK.instance.GetUmengDeviceToken();
        Param["platform"] = Define.GetPlatform_Int();

        // The response is only logged; nothing else depends on this post finishing.
        StartCoroutine(NetUtil.PostHttpRequest("https://enapi2.game-api.example/en/client_device", Param.ToJson(), (json) => {
            XHLog.Error("ClientDeviceUrlBack: " + json);
        }, 3000f));
    }

    /// <summary>
    /// Returns true only when the TLS handshake reports no SslPolicyErrors at all. Any name
    /// mismatch, chain error or missing certificate makes the connection fail.
    /// </summary>
    protected  bool CheckValidationResult(object sender, X509Certificate certificate, X509Chain chain, SslPolicyErrors errors)
    {
        return errors == SslPolicyErrors.None;
    }

    /// <summary>
    /// Does nothing when no network is available, so there is no retry and no version event in that
    /// case.
    /// </summary>
    public void GetNetConfig()
    {
        if(NetReachabilityUtil.NetAvailable())
        {
            StartCoroutine(GetNetConfig(null));
        }               
    }

    /// <summary>
    /// Ends with yield break right after starting the post, so all of the work happens in the
    /// response callback.
    /// </summary>
    private IEnumerator GetNetConfig(object o)
    {
        beforDT = DateTime.Now;
        XHLog.Log("开始拉取网络配置...");

        JsonData Param = new JsonData();
        Param["version"] = Define.GetTotalVersion(false);
        Param["platform"] = Define.GetPlatform_Int();
        Param["cpsid"] = ProductSetting.CpsID;
        Param["release"] = Define.GetRuntimeMode();

        XHLog.Log("配置请求参数: " + Param.ToJson());

        StartCoroutine(NetUtil.PostHttpRequest("https://enapi.game-api.example/en/diffversion", Param.ToJson(), (json) => {
            XHLog.Log("ConfigUrlJson: " + json);
            string Newestversion = "";
            string NewestUrl = "";
            int apksize = 0;
            string sign = " ";
            string content = "";

            try
            {
                JsonData jd = JsonMapper.ToObject(json);
                Newestversion = jd["newestversion"].ToString();
                NewestUrl = jd["newesturl"].ToString();
                apksize = Convert.ToInt32(jd["apksize"].ToString());
                sign = jd["signature"].ToString();
                content = jd["newcontent"].ToString();
                string curAppNewestVersion = jd["curlastversion"].ToString();
                XHLog.Log("最新版本号: " + curAppNewestVersion);
                newestAssetVersion = curAppNewestVersion.Split('.')[3];
                Define.NewestAssetVersion = newestAssetVersion;
                Define.NewestUpdateSize = Convert.ToInt32(jd["curlastsize"].ToString());
                XHLog.Log("最新资源版本号: " + newestAssetVersion);
                // Set only after every field above has parsed, so the update decision in the
                // finally block runs only for a complete response.
                Define.IsGetConfigUrlDone = true;

                TimeSpan dtSpe = DateTime.Now.Subtract(beforDT);
                XHLog.Log(string.Format("拉取配置完毕！总共花费{0}秒", dtSpe.TotalSeconds));
                                
            }
            catch (Exception e)
            {
                XHLog.Error(json + "  " + e.ToString());

                // Posting NewestVersionDone on a bad response lets the game carry on with the
                // assets it already has.
                Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.NewestVersionDone, null);

            }
            finally
            {                
                if (Define.IsGetConfigUrlDone)
                {
                    XHLog.Log("savePath: " + Define.NewestDirectory);

                    // CpsID 9, or a server app version that is not newer than the installed one,
                    // skips the market panel and goes straight to the asset check. Otherwise the
                    // panel gets TryCheckUpdateAsset as its callback.
                    if (ProductSetting.CpsID == 9 || !VersionUtil.IsNewVer(Newestversion, Define.CurAppVersion))        //审核和最新App版本直接走资源更新
                    {
                        TryCheckUpdateAsset();
                    }
                    else
                    {                        
                        MarketUpdatePanel.ShowPanel(TryCheckUpdateAsset, Newestversion, NewestUrl, apksize, sign, content);
                    }
                }                
            }                        
        }, 3000f));
        yield break;
    }

    /// <summary>
    /// Async void, so callers cannot await it. When the response has success set to false, nothing
    /// further happens and no version event is posted.
    /// </summary>
    public async void GetGameParam()
    {
        beforDT = DateTime.Now;
        XHLog.Log("开始拉取网络配置...");

        InfoGameParams data = await NetUtil.PostRepeat<InfoGameParams>(Define.apiGameParams, "");
        if (data.success)
        {
            CfgModel.Instance.mInfoGameParams = data;

            // The ad models are set up from the same parameters object that was just stored in
            // CfgModel.
            AdModel.Instance.InitAds(CfgModel.Instance.mInfoGameParams);
            AdModel.Instance.InitInterAds(CfgModel.Instance.mInfoGameParams);

            Define.IsGetConfigUrlDone = true;

            TimeSpan dtSpe = DateTime.Now.Subtract(beforDT);

            string Newestversion = data.data.version;
            // Unlike GetNetConfig, this takes the resource version directly from
            // resources_version, without splitting a dotted string.
            newestAssetVersion = data.data.resources_version;
            Define.NewestUpdateSize = data.data.curlastsize;
            XHLog.Log("最新资源版本号: " + newestAssetVersion + "   " + Define.CurAppVersion +" :"+ Newestversion);
            Define.NewestAssetVersion = newestAssetVersion;

            Define.IsGetConfigUrlDone = true;
            XHLog.Log(string.Format("拉取配置完毕！总共花费{0}秒", dtSpe.TotalSeconds));
            if (Define.IsGetConfigUrlDone)
            {
                XHLog.Log("savePath: " + Define.NewestDirectory);

                // When CompareVersion(current, newest) is false, the asset check runs. Otherwise
                // the app update panel opens with IsChoseUpdate cleared, and no asset check is
                // started here.
                if (!VersionUtil.CompareVersion(Define.CurAppVersion, Newestversion))
                {
                    TryCheckUpdateAsset();
                }
                else
                {
                    Singleton<UpdateController>.Instance.IsChoseUpdate = false;
                    Singleton<UpdateController>.Instance.OpenUpdatePanel();

                }
            }
        }

    }
    //拉取游戏主场景配置参数
    public async void GetIndexConfig()
    {
        // On failure, InitConfig and Init never run, so the whole startup chain stops at this
        // point.
        InfoGameIndex data = await NetUtil.PostRepeat<InfoGameIndex>(Define.apiGameIndex, "");
        if (data.success)
        {
            CfgModel.Instance.mInfoGameIndex = data;
            InitConfig(data);
            Init();
        }
    }

    /// <summary>
    /// Rebuilds the config tables from the index response. Land and crop tables are cleared first,
    /// and each entry is written by id, so a repeated id keeps the last entry.
    /// </summary>
    public void InitConfig(InfoGameIndex info)
    {
        CfgModel.Instance.LandDataDic.Clear();
        CfgModel.Instance.BuildDataDic.Clear();
        BigVal.Units = info.data.unit_arr;
        foreach (ItemLand item in info.data.land_list)
        {
            // Maps server land fields onto the client land config, keyed by land_id.
            CfgModel.Instance.LandDataDic[item.land_id] = new Cfg_LandData
            {
                LandID = item.land_id,
                LandPrice = item.land_price,
                CanBuildID = item.crop_ids,
                GoldLandUp = item.land_addition,
                GoldLandNeedUp = item.land_fertilizer,
            };
        }

        foreach (ItemCrop item in info.data.crop_list)
        {
            CfgModel.Instance.BuildDataDic[item.crop_id] = new Cfg_BuildData
            {
                BuildID = item.crop_id,
                Name = item.crop_title,
                Quality = item.crop_type,
                LandType = string.Format("Land{0}", item.land_color),
                BaseProductTime = item.initial_space,
                BaseProduct = item.initial_output_coin,
                LeveUp = item.start_up_coin,
                MinProductTime = item.min_space,
            };
            // This list is not cleared here. The Sort after the loop puts the ids in ascending
            // order.
            Singleton<TradingCenterModel>.Instance.BuildIDList.Add(item.crop_id);

            //投资
            Singleton<BuildBuffModel>.Instance.CropInvestCoinfigDic[item.crop_id] = item.crop_invest_coinfig;

            //升级需要
            Singleton<LandDataModel>.Instance.LeveUpConfig1[item.crop_id] = item.crop_up_config_1;
            Singleton<LandDataModel>.Instance.LeveUpConfig2[item.crop_id] = item.crop_up_config_2;
            Singleton<LandDataModel>.Instance.LeveUpConfig3[item.crop_id] = item.crop_up_config_3;
            Singleton<LandDataModel>.Instance.LeveUpConfig4[item.crop_id] = item.crop_up_config_4;

            //作物等级奖励
            Singleton<LandDataModel>.Instance.CropLevelConfigDic[item.crop_id] = item.crop_level;
            // Add throws when the dictionary already holds this crop_id, unlike the indexer writes
            // above it.
            Singleton<LandDataModel>.Instance.CropUniqueDic.Add(item.crop_id, item.crop_unique);

        }

        Singleton<TradingCenterModel>.Instance.BuildIDList.Sort();


        //场景：
        Singleton<ChangeSceneModel>.Instance.SceneDataConfigDic.Clear();
        Singleton<ChangeSceneModel>.Instance.SceneIDList.Clear();
        Singleton<ChangeSceneModel>.Instance.sceneListConfigList.Clear();
        
        foreach (SceneListConfig item in info.data.scene_list)
        {
            Singleton<ChangeSceneModel>.Instance.SceneDataConfigDic.Add(item.id, item);
            Singleton<ChangeSceneModel>.Instance.SceneIDList.Add(item.id);
            Singleton<ChangeSceneModel>.Instance.sceneListConfigList.Add(item);
        }
        // Sorted in ascending id order, independent of the server's list order.
        Singleton<ChangeSceneModel>.Instance.SceneIDList.Sort();
        
    }

    /// <summary>
    /// The login panel is swapped for the loading panel before the request, so the loading view
    /// shows during the wait. Every step after that runs only when the response reports success.
    /// </summary>
    public async void GetUserLandInfo()
    {
        Singleton<LoginController>.Instance.CloseLoginPanel();
        Singleton<LoginController>.Instance.OpenLoadingPanel();
        WaitingPanel.Close();

        InfoUserLand data = await NetUtil.PostRepeat<InfoUserLand>(Define.apiUserLand, "");
        if (data.success)
        {
            Singleton<UserInfoModel>.Instance.mInfoUserLand = data;
            Singleton<UserInfoModel>.Instance.SetmAllFertilizerNum(data.data.user_info.fertilizer_num);
            // Per-user land tables are emptied before filling, so lands missing from this response
            // do not keep values from an earlier login.
            Singleton<LandDataModel>.Instance.LandDataDic.Clear();
            Singleton<LandDataModel>.Instance.BuildDataDic.Clear();
            Singleton<LandDataModel>.Instance.LandBigLeveDic.Clear();
            Singleton<LandDataModel>.Instance.LandLeveDic.Clear();
            Singleton<BuildBuffModel>.Instance.InvestBuffDic.Clear();
           
            foreach (ItemUserLandList item in Singleton<UserInfoModel>.Instance.mInfoUserLand.data.user_land_list)
            {
                // Lands with crop_id 0 get no LandData, BuildData or InvestBuff entry. They still
                // get level and fertilizer entries below.
                if (item.crop_id != 0)
                {
                    Singleton<LandDataModel>.Instance.LandDataDic[item.land_id] = new LandData(item.land_id, false, item.crop_id);
                    Singleton<BuildBuffModel>.Instance.InvestBuffDic[item.land_id] = new InvestBuff
                    {
                        Times = item.invest_num
                    };

                    Singleton<LandDataModel>.Instance.BuildDataDic[item.land_id] = new BuildData
                    {
                        BuildID = item.crop_id,
                        BuildLeve = item.crop_info.current_crop_weight,
                        ProductTimes = float.Parse(item.crop_info.current_initial_space),
                        productSpeed = item.crop_info.current_crop_speed,
                    };
                }
                Singleton<LandDataModel>.Instance.LandBigLeveDic[item.land_id] = item.land_level;
                Singleton<LandDataModel>.Instance.LandLeveDic[item.land_id] = item.used_fertilizer;
            }
            Singleton<LandDataModel>.Instance.OwnerBuildDataDic.Clear();

            //作物状态列表
            foreach (ItemCropState item in Singleton<UserInfoModel>.Instance.mInfoUserLand.data.user_crop_list)
            {
                Singleton<LandDataModel>.Instance.OwnerBuildDataDic[item.crop_id] = item;
            }
            // Runs after both the land and the crop-state loops, so it works from the freshly
            // filled tables.
            Singleton<LandDataModel>.Instance.SetLandCanBuildIdDic();

            Singleton<UserInfoModel>.Instance.InitData(data.data.user_info);
            

            // The counter is reset before the preload coroutines start, so each call counts its
            // own completions from zero.
            PreNum = 0;
            foreach (UIPanelTypeEnum panelType in UIPanelTypeData.PreloadPanelPath)
            {
                StartCoroutine(UIManager.GetInstance.PreloadPanel(panelType, DataLocation.Lobby, PrePanelFinish));
            }
            Singleton<ShopModel>.Instance.GetBoxFreeNum(data.data.user_info.c_box, data.data.user_info.r_box,data.data.user_info.treasure_num);

            Singleton<ShopModel>.Instance.GoldSeedCostNum = data.data.box_data.need_seed;
            Singleton<ShopModel>.Instance.GoldBoxSurplusNum = data.data.box_data.surplus_num;

            Singleton<ShopModel>.Instance.BuyWoodBoxTimes = data.data.coin_box_data.coin_open_num;
            Singleton<ShopModel>.Instance.CoinCostList = data.data.coin_box_data.unit_space;
            //动物相关
            Singleton<UserEffectsNet>.Instance.hamster_data = data.data.hamster_data;
            Singleton<UserEffectsNet>.Instance.wolf_data = data.data.wolf_data;

            //三个公会
            Singleton<GuildModel>.Instance.InitData();
            //小鸟探险
            Singleton<ExporeModel>.Instance.SetData(data.data.bird_explore);

            Singleton<LandDataModel>.Instance.userHarvest = data.data.user_harvest;
            Singleton<LandDataModel>.Instance.m_BarvestBuildTimes = data.data.user_harvest.need_plant_num;
            Singleton<LandDataModel>.Instance.m_HarvestGetSeedNum = data.data.user_harvest.get_seed;
            Singleton<UserEffectsNet>.Instance.SetUserSliderData(data.data.user_slide);

            Singleton<ChangeSceneModel>.Instance.CurIngUseID = data.data.current_used_scene;
            Singleton<ChangeSceneModel>.Instance.SceneDataDic.Clear();

            //buff
            Singleton<UserEffectsNet>.Instance.itemSun = data.data.sun_data;
            Singleton<UserEffectsNet>.Instance.itemCloudData = data.data.cloud_data;
            Singleton<UserEffectsNet>.Instance.itemCoinData = data.data.receive_coin_data;

            // The rain buff end time and multipliers are copied out of the same cloud and sun
            // objects stored just above.
            Singleton<BuildBuffModel>.Instance.RainBuffEndTimeStamp = data.data.cloud_data.end_time;
            Singleton<BuildBuffModel>.Instance.RainBeiShu= data.data.cloud_data.coin_num;
            Singleton<BuildBuffModel>.Instance.SunBeiShu = data.data.sun_data.coin_num;

            Singleton<ChangeSceneModel>.Instance.FreeAdsTimes = data.data.free_num;
            //种子
            Singleton<ChangeSceneModel>.Instance.giveSeedData = data.data.give_seed_open;
            //裂变
            Singleton<UserEffectsNet>.Instance.spliteData = data.data.splite_data;
            Singleton<UserEffectsNet>.Instance.AllWatchAdsNum = data.data.splite_data.watch_ads_num;

            Singleton<BuildBuffModel>.Instance.investInfoData = data.data.invest_info;
            Singleton<BuildBuffModel>.Instance.investDataItems = data.data.invest_info.invest_arr;

            //黄金种子相关
            Singleton<ShopModel>.Instance.TreasureCostSeedNum = data.data.treasure_data.need_seed;
            Singleton<ShopModel>.Instance.TreasureSurplusNum = data.data.treasure_data.surplus_num;

            foreach (UserSceneListItem item in data.data.user_scene_list)
            {
                // SceneDataDic was cleared above, so Add throws only when user_scene_list repeats
                // a scene_id.
                Singleton<ChangeSceneModel>.Instance.SceneDataDic.Add(item.scene_id,item);
            }

            // Speed values are converted from the server format with BigVal.ToMap, the type whose
            // Units were set in InitConfig.
            Singleton<LandDataModel>.Instance.CurLandGoldBuff = BigVal.ToMap(data.data.current_speed_data.current_land_speed);
            Singleton<LandDataModel>.Instance.CurSceneBuff = BigVal.ToMap(data.data.current_speed_data.current_scene_speed);

            Singleton<CollectModel>.Instance.InitCollectDic();
            Singleton<SingleInitModel>.Init();
            Singleton<TurntableModel>.Instance.InitData();
            // The remaining model setups run last, after every field above has been stored.
            Singleton<LandDataModel>.Instance.ReadData();

        }
    }

    /// <summary>
    /// Counts finished panel preloads for the current GetUserLandInfo call.
    /// </summary>
    private int PreNum = 0;
    /// <summary>
    /// Called once per preloaded panel. When the count reaches the list size (for example 5 of 5),
    /// it starts loading MainGameMap with activation held back and sets LoginStep to 10. With an
    /// empty list it is never called, so this load never starts from here.
    /// </summary>
    private void PrePanelFinish()
    {
        PreNum++;
        if (PreNum == UIPanelTypeData.PreloadPanelPath.Count)
        {
            Singleton<LoginController>.Instance.AsyncSceneMap = SceneManager.LoadSceneAsync("MainGameMap");
            Singleton<LoginController>.Instance.AsyncSceneMap.allowSceneActivation = false;
            Singleton<LoginModel>.Instance.LoginStep = 10;
        }
    }

    private MultiHttpDownLoad multiHttpDownLoad;
    /*从服务器拉取到此次游戏发布的最新版本，然后进行对比检查*/
    private void TryCheckUpdateAsset()
    {     
        // There are three cases. The installed version already matches, so the done event is
        // posted. The downloaded Update.bin already matches, so the file check starts directly.
        // Otherwise Update.bin is downloaded first.
        if (newestAssetVersion.Equals(Define.Assetversion))
        {
            XHLog.Log("当前已经是最新版本无需更新.." + newestAssetVersion + " = " + Define.Assetversion);

            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.NewestVersionDone, null);
        }
        else
        {
            XHLog.Log("发现新版本..");

            if (newestAssetVersion.Equals(Define.NewestUpdateVersion))
            {
                XHLog.Log("更新目录中Update.bin已是最新版本,开始比对大厅位置需要下载的文件队列");
                //更新目录中的Update.bin就是最新版本直接读取更新  

                StartCheckUpdateList();

            }
            else
            {
                XHLog.Log("需要下载最新版本Update.bin文件");
                /*需要下载最新版本Update.bin文件  */
                string downLoadName = "Update.bin";
                string _url = Define.GetHotfixUrl(downLoadName, true);
                string savePath = Define.NewestDirectory;
                string _version = newestAssetVersion;
                string _md5 = "";
                // The expected md5 comes from the in-progress download table when that table has
                // an entry, and is empty otherwise.
                if (Define.DownLoadingFileVersionJson.ContainsKey(downLoadName))
                {
                    _md5 = Define.DownLoadingFileVersionJson[downLoadName].ToString();
                }
                int _size = Define.NewestUpdateSize;
                MultiHttpDownLoad downLoader = new MultiHttpDownLoad();
                Debug.Log("下载最新版本Update.bin文件: " + _url);
                // The file is saved into NewestDirectory, the same path StartCheckUpdateList reads
                // Update.bin from. DownLoadUpdateBinDone runs when the download finishes.
                downLoader.DownLoad(_url, savePath, downLoadName, downLoadName, _version, _md5, _size, DownLoadUpdateBinDone);
            }
        }       
    }

    /*最新版本Update.bin文件下载完毕,  */
    private void DownLoadUpdateBinDone()
    {
        XHLog.Log("Update.bin下载完毕。。");
        // The downloaded version is recorded in Define and in the saved InfoVersion file, so a
        // later launch with the same newest version takes the no-download branch in
        // TryCheckUpdateAsset.
        Define.NewestUpdateVersion = Define.NewestAssetVersion;
        Define.mInfoVersion.NewestUpdateVersion = Define.NewestAssetVersion;
        IOHelper.Save<InfoVersion>(Define.mInfoVersion);

        StartCheckUpdateList();
    }

    public void ShowNetErrorTipPanel()
    {
        XHLog.Log("ShowNetErrorTipPanel..");
        // Retry runs the file check again, and giving up posts NewestVersionDone, so the game
        // keeps its current assets.
        NetErrorTipPanel.ShowPanel(StartCheckUpdateList, GiveupNewestVersion);
    }

    private void GiveupNewestVersion()
    {
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.NewestVersionDone, null);
    }

    private void StartCheckUpdateList()
    {
        // Reads the Update.bin that TryCheckUpdateAsset or DownLoadUpdateBinDone left in
        // NewestDirectory.
        Msg.UpdateInfo NewestUpdateInfo = IOUtil.ProtoBuf_Deserialize<Msg.UpdateInfo>(Define.NewestDirectory + "/Update.bin");

        // CheckMd5 receives StartSceneUpdateDone as its callback. When it returns false, that step
        // runs at once; when it returns true, the lobby update event is posted and the file
        // download starts.
        if (FileMd5Manager.CheckMd5(NewestUpdateInfo, StartSceneUpdateDone, "lobby"))
        {
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.StartUpdateLobby, null);
            FileMd5Manager.DownLoadUpdateFiles();
        }
        else
        {
            StartSceneUpdateDone();
        }
    }

    private void StartSceneUpdateDone()
    {
        XHLog.Log("启动场景更新完毕,可以开始替换版本 拷贝资源到当前版本目录...");

        beforDT = DateTime.Now;

        string sourcePath =  Define.NewestDirectory;
        string destPath = Application.persistentDataPath + "/Android";

        // The downloaded files are moved, not copied, into the live persistent directory. The
        // version records are updated only after the move.
        IOUtil.MoveDirectory(sourcePath, destPath);

        TimeSpan dtSpe = DateTime.Now.Subtract(beforDT);
        XHLog.Log(string.Format("剪切最新版资源完毕！总共花费{0}秒", dtSpe.TotalSeconds));
        // The new resource version is written to Define, PlayerPrefs and the InfoVersion file, so
        // all three agree before the Start scene reloads.
        Define.Assetversion = Define.NewestAssetVersion;
        PlayerPrefs.SetString("Assetversion", Define.Assetversion);
        Define.mInfoVersion.Assetversion = Define.Assetversion;
        IOHelper.Save<InfoVersion>(Define.mInfoVersion);

        SceneManager.LoadSceneAsync("Start");
    }

    /// <summary>
    /// Checks the current version's files for one data location. A silent call stops early with no
    /// network or on a mobile data connection, and it never shows UI.
    /// </summary>
    public void CheckDownLoad(string dataLocation, DownLoadCallBack downLoadCallBack, bool silentDownload = false)
    {
        if(silentDownload)
        {
            if (!NetReachabilityUtil.NetAvailable())
            {
                return;
            }

            if (NetReachabilityUtil.IsDataNetwork())
            {
                return;
            }
        }

        // When CheckMd5 returns false, the callback runs immediately. When it returns true, the
        // callback is passed into CheckMd5 and the outcome depends on the network branches below.
        if (FileMd5Manager.CheckMd5(Define.CurVersionUpdateInfo, downLoadCallBack, dataLocation))
        {
            if (!NetReachabilityUtil.NetAvailable())
            {
                if (!silentDownload)
                {
                    TipsView.ShowText(CfgModel.Instance.GetErrMsg(1002));
                }
            }
            else
            {
                if (NetReachabilityUtil.IsDataNetwork())
                {
                    if(!silentDownload)
                    {
                        // On a data connection, a visible request cancels current downloads,
                        // blocks later silent downloads and asks the user first.
                        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.DownLoadCancel, null);
                        SilentDownload.isForbidSilentDownload = true;
                        Singleton<DownLoadControl>.Instance.ShowDownLoadTipPanel();
                    }                                 
                }
                else
                {
                    if(!silentDownload)
                    {
                        Singleton<DownLoadControl>.Instance.ShowDownLoadingPanel();
                    }

                    FileMd5Manager.DownLoadUpdateFiles(silentDownload);
                }
            }
        }
        else if (downLoadCallBack != null)
        {
            downLoadCallBack();
        }
    }

    /// <summary>
    /// Deletes the local data folders, the downloaded version folder and the top-level Update.bin
    /// and Android manifest files. It then reloads the manifest when one was already loaded and
    /// resets the in-progress download table.
    /// </summary>
    public void ClearPerDir()
    {
        string localPath = Application.persistentDataPath + "/Android/data/";

        string dataPath = localPath + "stages";
        DirectoryInfo di = new DirectoryInfo(dataPath);
        if (di.Exists)
        {
            Directory.Delete(dataPath, true);
        }

        dataPath = localPath + "lobby";
        di = new DirectoryInfo(dataPath);
        if (di.Exists)
        {
            Directory.Delete(dataPath, true);
        }


        //临时版本的文件夹
        for (int i=1;i<2;i++)
        {
            dataPath = localPath + "stage" + i;
            di = new DirectoryInfo(dataPath);
            if (di.Exists)
            {
                Directory.Delete(dataPath, true);
            }
        }

        dataPath = Define.NewestDirectory;
        di = new DirectoryInfo(dataPath);
        if (di.Exists)
        {
            Directory.Delete(dataPath, true);
        }

        string _localPath = Application.persistentDataPath + "/Android/";
        string uBinPath = _localPath + "Update.bin";
        FileInfo fi = new FileInfo(uBinPath);
        if (fi.Exists)
        {
            File.Delete(uBinPath);
        }

        uBinPath = _localPath + "Android";
        fi = new FileInfo(uBinPath);
        if (fi.Exists)
        {
            File.Delete(uBinPath);
        }

        if (null != AssetLoader.manifest)
        {
            Singleton<AssetLoader>.Instance.InitAssetBundleManifest();
        }
        Define.ResetDowningFileVerJson();        
    }

    /// <summary>
    /// Prefers the copy under persistentDataPath, which is where hot updates are moved to, and
    /// falls back to the one shipped in streamingAssets.
    /// </summary>
    public void LoadCfgData()
    {
        // This local beforDT shadows the field, so the timing here does not disturb the other
        // timers.
        DateTime beforDT = System.DateTime.Now;

        string assetName = Define.GetDataRootPath(DataLocation.Lobby) + "CfgData/cfg_data";
        TextAsset textAsset;
        AssetBundle bundle = null;
        string _path = "/Android/" + assetName.ToLower() + AssetLoader.abExtension;
        string localPath = Application.persistentDataPath + _path;
        FileInfo info = new FileInfo(localPath);
        if (info.Exists)
        {
            bundle = AssetBundle.LoadFromFile(localPath);
        }
        else
        {
            localPath = Application.streamingAssetsPath + _path;
            bundle = AssetBundle.LoadFromFile(localPath);
        }
        // The text is handed to InitCfg before Unload(true) releases the bundle and its assets.
        textAsset = bundle.LoadAsset<TextAsset>("cfg_data");
        CfgModel.Instance.InitCfg(textAsset.text);

        bundle.Unload(true);

        System.TimeSpan dtSpe = System.DateTime.Now.Subtract(beforDT);        
        XHLog.Log(string.Format("配置加载完毕！总共花费{0}秒", dtSpe.TotalSeconds));
    }

    public void LoadUserInfo()
    {
        // Fills LoginModel's user through ref from saved storage and copies its token into
        // NetUtil.UserToken, the same value DoLogout clears.
        IOHelper.Read<ItemUserInfo>(ref Singleton<LoginModel>.Instance.mUserInfo);
        NetUtil.UserToken = Singleton<LoginModel>.Instance.mUserInfo.user_token;
    }

    /// <summary>
    /// Everything happens in the StorageAllData callback and only when it reports true. Tokens are
    /// cleared, the socket is reset, every listed model exits, and the Start scene is loaded when
    /// it is not already active.
    /// </summary>
    public void DoLogout(bool IsReplace = false)
    {
        StorageAllData(IsReplace, (bool a) =>
        {
            if (a)
            {
                PlayerPrefs.SetString("UserToken", string.Empty);
                  IOHelper.Save<ItemUserInfo>(new ItemUserInfo());
                NetUtil.UserToken = "";
                DelayedTask.Instance.StopAllCoroutines_();
                WebSocketManager.Instance.Close();
                WebSocketManager.Instance.InitHead();
                Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.UserExit, null);

                Singleton<ExporeModel>.Instance.ExitLogin();
                Singleton<TradingCenterModel>.Instance.ExitLogin();
                Singleton<LandDataModel>.Instance.ExitLogin();
                Singleton<CollectModel>.Instance.ExitLogin();
                Singleton<MyCenterModel>.Instance.ExitLogin();
                Singleton<TogetherModel>.Instance.ExitLogin();
                Singleton<SeedModel>.Instance.ExitLogin();
                Singleton<LoginModel>.Instance.ExitLogin();

                if (SceneManager.GetActiveScene().name != "Start")
                {
                    SceneManager.LoadSceneAsync("Start");
                }

            }
        });

    }

    /// <summary>
    /// Removes all downloaded data under /Android/data and resets the in-progress download table,
    /// but leaves the version folder and Update.bin in place.
    /// </summary>
    public void UserDeleteAsset()
    {
        string localPath = Application.persistentDataPath + "/Android/data";
        DirectoryInfo di = new DirectoryInfo(localPath);
        if (di.Exists)
        {
            Directory.Delete(localPath, true);
        }
        Define.ResetDowningFileVerJson();
    }

    private void OnDestroy()
    {
        WebSocketManager.Instance.Close();
        Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.DownLoadCancel, null);
    }

    /// <summary>
    /// With IsReplace set, saving is skipped and the callback gets true at once. Otherwise the
    /// callback goes to the land request, and the local saves run right after that request starts,
    /// without waiting for it.
    /// </summary>
    public void StorageAllData(bool IsReplace = false, Action<bool> action = null)
    {
        if (IsReplace)
        {
            if (action != null)
                action(true);

            return;
        }

        Singleton<HarvestNet>.Instance.ReqLandAsync(action);
        Define.SaveDowningFileVerJson();
        Singleton<SetInfoModel>.Instance.SaveData();
        Singleton<LandDataModel>.Instance.StorageData();
        Singleton<UserInfoModel>.Instance.SaveData();
    }

    float startHTtime;
    float gameHTtime;
    /// <summary>
    /// Records the real-time clock when the app goes to the background and saves everything. On
    /// return, it posts the elapsed seconds. For example, pausing at 100.0 and resuming at 160.5
    /// posts 60.5.
    /// </summary>
    private void OnApplicationPause(bool pause)
    {
        if (pause)
        {
            startHTtime = Time.realtimeSinceStartup;
            StorageAllData();
        }
        else
        {
            gameHTtime = Time.realtimeSinceStartup - startHTtime;
            
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.CutBackgroundBack, gameHTtime);
        }

    }

    private void OnApplicationQuit()
    {
        // The time is stored and a full save runs, the same as on pause, but no resume event
        // follows.
        startHTtime = Time.realtimeSinceStartup;
        StorageAllData();
    }
}
