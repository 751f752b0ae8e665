/*
 * Holds the client's global settings: server base addresses, relative endpoint paths, hot-update
 * URL building and the local asset-version state. InitGameHost replaces the base domain with the
 * one the SDK reports and rebuilds the derived hosts. InitAssetversion needs CurAppVersion to be
 * set first. It loads the saved InfoVersion, wipes the persisted directory when the app version
 * changed, parses the per-file download-state JSON once, and deserializes the bundled Update.bin
 * into CurVersionUpdateInfo. GetHotfixUrl then combines the runtime mode, the app-plus-asset
 * version and the platform into per-file download URLs. The Save and Reset helpers write the
 * download state back through IOHelper.
 */
using Common;
using LitJson;
using Msg;
using MG004;
using System.Diagnostics;
using UnityEngine;
using PRIDENO.Lib;
using PRIDENO.Lib.Util;

namespace MG004.Lib
{
    public class Define
    {
        public static string Gameversion = "0.0.1";
        public static string Domain = "https://manor.example";
        /// <summary>
        /// Host and WebHost are computed once from the default Domain when the class initializes.
        /// Assigning Domain later does not change them unless InitGameHost runs.
        /// </summary>
        public static string Host = Domain + "/api/";
        public static string WebHost = Domain + "/index/index/text?sign=";

        /// <summary>
        /// Set by outside code. InitAssetversion compares it to the saved app version and
        /// GetTotalVersion prefixes it, so it needs a value before either of them runs.
        /// </summary>
        public static string CurAppVersion;
        /// <summary>
        /// Asset version of the files in use. InitAssetversion replaces it with the saved value, or
        /// resets it to "1" after an app version change.
        /// </summary>
        public static string Assetversion = "1";
        /// <summary>
        /// Loaded from the saved NewestUpdateVersion in InitAssetversion. GetTotalVersion uses it
        /// instead of Assetversion when asked to.
        /// </summary>
        public static string NewestAssetVersion = "1";
        public static bool IsGetConfigUrlDone = false;

        public static string ChildrenPrivacyProtection = "儿童隐私政策";
        public static string UserLoginAgr = "用户注册协议";
        public static string UserPrivacyProtection = "用户隐私政策";

        public static string UserLoginAgrUrl
        {
            get
            {
                return "";
            }
        }

        public static string UserPrivacyProtectionUrl
        {
            get
            {
                return "";
            }
        }

        /// <summary>
        /// Takes the domain from the SDK and rebuilds both derived hosts with the same suffixes the
        /// static initializers use, so the three values stay consistent.
        /// </summary>
        public static void InitGameHost()
        {
            Domain = UNITY2SDK.instance.GetGameDomain();
            Host = Domain + "/api/";
            WebHost = Domain + "/index/index/text?sign=";
        }

        public static string AppleUserIdKey = "AppleUserIdKey";

        public const int startCullStageID = 2;

        /****** param ******/
        //公众号
        public static string WeChatOfficialAccountName = "示例AI课";


        /**** 分辨率相关 ****/
        // 缩放比例
        public static float ResolutionScale = 1;

        public const string TrackUploadUrl = "http://api2.example/en/resources/report/buring_point";

        public const string VercodeUrl = "http://api2.example/en/vercode";
        public const string ClientDeviceUrl = "http://api2.example/en/client_device";
        public const string GetConfigUrl = "http://api.example/en/diffversion";

        /// <summary>
        /// Endpoint paths below have no leading slash, while Host ends with one.
        /// </summary>
        public const string apiGameParams = "index/initParams";
        public const string apiGameIndex = "index/index";
        public const string apiLoginWechat = "user/wechat_register";
        public const string apiLoginApple = "user/user_apple_login";
        public const string apiLoginPhone = "user/user_mobile_login";
        public const string apiLoginPhoneCode = "getverifycode/get_code";
        public const string apiLoginAuth = "index/check_idcard";

        public const string apiUserLand = "userland/user_land";
        public const string apiUserLandOpen = "userland/open_land";
        public const string apiUserLandUpgrade = "userland/land_update";
        public const string apiUserPlant = "userland/user_plant";
        public const string apiUserLandHarvest = "userland/harvest";
        public const string apiUserLandSync = "userland/synchro_weight";
        public const string apiUserLandEffects = "userland/user_effects";
        public const string apiUserLandGameResult = "userland/game_result";
        public const string apiUserLandCollReward = "userland/reward_paper";
        public const string apiUserSlider = "userslide/get_reward";


        public const string apiExploreIndex = "explore/index";
        public const string apiExploreRewardRep = "explore/receive_award";
        public const string apiExporeRewardWhichAds = "explore/watch_ads";

        public const string apiSigninIndex = "signin/index";
        public const string apiSigninAction = "signin/receive_award";

        public const string apiLotteryIndex = "lottery/index";
        public const string apiLotteryWatchAds = "lottery/watch_ads";
        public const string apiLotteryReceiveAward = "lottery/receive_award";

        public const string apiProbeGetReward = "probe/get_reward";
        public const string apiProbeGetFragmentReq = "probe/reward_crop";
        public const string apiProbeIndex = "probe/index";
        public const string apiProbeAddNum = "probe/addnum";
        public const string apiProbeWatchAds = "probe/watch_ads";
        public const string apiProbeAddCatch = "probe/add_catch";

        public const string apiRewardFertilizer = "probe/reward_fertilizer";


        public const string apiFreeBoxIndex = "box/index";
        public const string apiCostBoxIndex = "box/get_reward";
        public const string apiCostSeedFindTreasure = "treasure/get_reward";


        public const string apiChangeScene = "userland/select_scene";
        public const string apiSceneNotice = "userland/scene_notice";


        public const string apiTogetherIndex = "tribute/index";
        public const string apiBubbleIndex = "tribute/bubble";
        public const string apiBubbleOneKey = "tribute/batch_receive";
        public const string apiBulleReceive = "tribute/receive";
        public const string apiAppleChannel = "tribute/apply_channel";
        public const string apiTogetherRank = "tribute/rank";
        public const string apiTogetherInviteRecord = "tribute/friends";
        public const string apiTogetherProfileRecord = "tribute/log";
        public const string apiTogetherProfileFriRecord = "tribute/loglist";
        public const string apiTogetherChannleDetail = "tribute/channel_info";
        public const string apiTogetherFriSearch = "tribute/search_firend";

        public const string apiTradBuyList = "transaction/buy_list";
        public const string apiTradSellList = "transaction/seller_list";
        public const string apiTradPutSeller = "transaction/put_seller";
        public const string apiTradBuyGoogs = "transaction/buy_seller";
        public const string apiTradPutBuy = "transaction/put_buy";
        public const string apiTradSealGoods = "transaction/seller_buy";
        public const string apiTradMySellList = "transaction/user_transaction_list";
        public const string apiTradOffSell = "transaction/off_seller";
        public const string apiTradOffBuy = "transaction/off_buy";
        public const string apiTradReqRecord = "transaction/transcation_log";

        public const string apiTaskIndex = "task/task_list_v2";
        public const string apiTaskGetReward = "task/receive";

        public const string apiMyInfo = "user/get_info";
        public const string apiMyBind = "user/user_bind_list";
        public const string apiMyBindPhoneCode = "getverifycode/get_new_code";
        public const string apiMyBindPhone = "user/bind_mobile";

        public const string apiMySocialInfo = "user/social_contact";

        public const string apiMySharePic = "useraddons/background";

        public const string apiWithdraw = "money/get_my_money";
        public const string apiWithdrawDetail = "money/get_money_detail";
        public const string apiAliWithdraw = "pay/pay_user_alipay_account";
        //兑换种子接口
        public const string apiSeedExchange = "pay/pay_exchange";
        public const string apiWxWithdraw = "pay/pay_user_wx_account";
        public const string apiAccCancel = "user/unsubscribe";
        public const string apiWxPayAccount = "pay/wx_account";
        public const string apiAliPayAccount = "pay/alipay_account";

        public const string apiSaveData = "userland/save_data";

        public const string apiSeedIndex = "order/order_list_v2";
        public const string apiSeedDispatch = "order/seller_order";
        public const string apiSeedRecord = "order/seller_log";

        public const string apiSeedFriSearch = "senior/friend_info";
        public const string apiSeedFriGive = "senior/give_seed";

        public const string apiSeedLog = "order/seed_log";

        public const string apiAdsClick = "ads/click";
        public const string apiAdsError = "ads/error_push";

        public const string apiNoticeReaded = "systems/read_notice";
        public const string apiNoticeContent = "systems/notice";

        public const string apiOffLineReq = "userland/watch_ads";

        public const string apiAliRisk = "notice/ali_risk_v2";
        public const string apiTdRisk = "notice/tdrisk_v2";

        public const string apiMainRank = "userland/rank";

        public const string apiHelpCenter = "help/index";

        public const string apiSeedPlayerPage = "senior/user_page";
        public const string apiSeedPlayerLog = "senior/user_list";
        public const string apiSeedPlayerGetPage = "senior/apply_for_senior_page";
        public const string apiSeedPlayerApply = "senior/apply_for_senior";

        public const string apiSeedDeleLog = "senior/seed_log";
        public const string apiSeedGiverInfo = "senior/user_info_give";

        public const string apiLootPanelIndex = "loot/index_list";
        public const string apiEnterLootPane = "loot/get_periods";
        public const string apiStartLootPane = "loot/start_loot";
        public const string apiMyLootOrder = "loot/loot_log";
        public const string apiMyLootOrderDle = "loot/del_log";
        public const string apiMyLootOrderGetReWard = "loot/recive";
        public const string apiLootPrizeList = "loot/prize_list";
        public const string apiEnterNextLoot = "loot/again_loot";
        public const string apiSeedLootLog = "loot/seed_log";
        public const string apiLootInfoData = "loot/loot_info";


        /// <summary>
        /// 热更URL
        /// </summary>
        public const string HotfixUrl = "https://assets.example/resource_{0}/{1}/{2}/{3}";

        //返回http链接
        public const string ObsDownUrlHead = "https://static.example/";


        /// <summary>
        /// Builds the data folder prefix from the enum name. For example, DataLocation.Lobby gives
        /// "data/Lobby/". UIManager prepends it to each panel path before loading.
        /// </summary>
        public static string GetDataRootPath(DataLocation dataLocation = DataLocation.Lobby)
        {
            return "data/" + dataLocation.ToString() + "/";
        }

        //获取存在的文件路径,searchNewestDirectory为true时先查找最新下载目录
        public static string GetExistFilePath(string fileName, bool searchNewestDirectory = true)
        {
            // Checks up to three places in order: the newest download folder (only when the flag
            // is set), then the persistent copy, then the streaming assets copy. The last path is
            // returned without checking that the file exists. The first lookup uses
            // NewestDirectory, which InitAssetversion sets.
            string fileFullPath;

            if (searchNewestDirectory)
            {
                fileFullPath = NewestDirectory + "/" + fileName;
                if (new System.IO.FileInfo(fileFullPath).Exists)
                {
                    return fileFullPath;
                }
            }

            // Both fallback locations share the same Android subfolder, so "Update.bin" maps to
            // "/Android/Update.bin" under either root.
            var pathHead = "/Android/" + fileName;
            fileFullPath = Application.persistentDataPath + pathHead;
            if (new System.IO.FileInfo(fileFullPath).Exists)
            {
                return fileFullPath;
            }

            fileFullPath = Application.streamingAssetsPath + pathHead;
            return fileFullPath;
        }

        //获取配置环境
        public static int GetRuntimeMode()
        {
            return 0;
        }

        public static string GetRuntimeModeStr()
        {
            // Fills the first placeholder of HotfixUrl in GetHotfixUrl, so every hot-update URL
            // built here carries this mode string.
            return "debug";
        }

        //AppVersion.AssetVersion
        public static string GetTotalVersion(bool IsUseNewestVersion = false) //是否检测最新版本
        {
            var _Assetversion = Assetversion;
            if (IsUseNewestVersion)
            {
                _Assetversion = NewestAssetVersion;
            }

            return CurAppVersion + "." + _Assetversion;
        }

        /// <summary>获取平台</summary>
        public static int GetPlatform_Int()
        {
            //安卓
            return 0;
        }

        /// <summary>获取平台</summary>
        public static string GetPlatform()
        {
            //安卓
            return "Android";
        }

        //获取客户端类型
        public static int GetClientType()
        {
            return 0;
        }

        /// <summary>
        /// Builds the download URL for one hot-update file from HotfixUrl's four placeholders:
        /// runtime mode, total version, platform and the escaped file name.
        /// </summary>
        public static string GetHotfixUrl(string fileName, bool IsUseNewestVersion = false)
        {
            // Escaping segment by segment keeps the '/' separators literal, while spaces and other
            // characters inside each name are encoded.
            string[] Names = fileName.Split('/');
            for (int i = 0; i < Names.Length; i++)
            {
                Names[i] = WWW.EscapeURL(Names[i]);
            }

            fileName = string.Join("/", Names).Replace("+", "%20");

            string Url;
            Url = string.Format(HotfixUrl, GetRuntimeModeStr(), GetTotalVersion(IsUseNewestVersion), GetPlatform(), fileName);
            return Url;
        }

        //正在下载的文件的版本号
        public static InfoVersion mInfoVersion = new InfoVersion();
        /// <summary>
        /// Clears the saved download-state string, saves InfoVersion and replaces the in-memory
        /// JSON. hasInitDowningFileVerJson stays set, so a later InitDowningFileVerJson call does
        /// not reload it.
        /// </summary>
        public static void ResetDowningFileVerJson()
        {
            mInfoVersion.DownLoadingFileVersion = "";
            IOHelper.Save(mInfoVersion, true);

            DownLoadingFileVersionJson = JsonMapper.ToObject("");
        }

        //初始化页面补丁
        private static bool hasInitDowningFileVerJson = false;

        /// <summary>
        /// The flag makes the body run once per process, so later calls keep the in-memory JSON
        /// even if mInfoVersion changed. InitAssetversion calls it after reading mInfoVersion, so
        /// the string is parsed from the loaded data.
        /// </summary>
        public static void InitDowningFileVerJson()
        {
            if (!hasInitDowningFileVerJson)
            {
                hasInitDowningFileVerJson = true;
                DownLoadingFileVersionJson = JsonMapper.ToObject(mInfoVersion.DownLoadingFileVersion);
            }
        }

        //保存页面补丁
        public static void SaveDowningFileVerJson()
        {
            // Serializes the in-memory JSON into mInfoVersion and saves it.
            // DownLoadingFileVersionJson must already have been set by InitDowningFileVerJson or
            // ResetDowningFileVerJson.
            string Json_Str = DownLoadingFileVersionJson.ToJson();
            mInfoVersion.DownLoadingFileVersion = Json_Str;
            IOHelper.Save(mInfoVersion, true);
        }

        //从服务器返回的版本号
        public static string NewestUpdateVersion;
        public static int NewestUpdateSize;
        /// <summary>
        /// Assigned in InitAssetversion to the NewestDirectory folder under the persistent Android
        /// path. GetExistFilePath searches it first.
        /// </summary>
        public static string NewestDirectory;

        //游戏的正在下载的文件的版本
        public static JsonData DownLoadingFileVersionJson;
        public static bool IsClearPerDirDone = false;

        //初始化资源
        public static void InitAssetversion()
        {
            //先读取游戏来确定文件
            IOHelper.Read(ref mInfoVersion, true);

            //NewestDirectory
            NewestDirectory = Application.persistentDataPath + "/Android/NewestDirectory";

            // mInfoVersion now holds the saved state. Its Gameversion field records the app
            // version the saved assets belong to, and it is compared to CurAppVersion next.
            string DownLoad_Gameversion = mInfoVersion.Gameversion;
            NewestAssetVersion = mInfoVersion.NewestUpdateVersion;

            bool IsGameversionUpdate = false;

            //游戏版本不一致清理目录信息
            if (DownLoad_Gameversion != CurAppVersion)
            {
                // A different app version means the persisted files are cleared here, and the
                // saved versions are reset once Update.bin has been read.
                IsGameversionUpdate = true;

                Stopwatch watch = new Stopwatch();
                watch.Start();
                // The stopwatch only times this call for the log. ClearPerDir is the step that
                // does the work.
                ManagerRoot.Instance.ClearPerDir();
                watch.Stop();
                XHLog.Error($"IsGameversionUpdate ClearPerDir: time elapsed: {watch.ElapsedMilliseconds / 1000.0}秒");
            }
            // Set whether or not clearing ran, so it marks that the version check has finished.
            IsClearPerDirDone = true;

            // Parses the download-state string from the mInfoVersion read at the start of this
            // method.
            InitDowningFileVerJson();

            //读取下面的 Update.bin
            string CurFilePath = GetExistFilePath("Update.bin", false);

            Stopwatch watch2 = new Stopwatch();
            watch2.Start();
            // Update.bin is looked up without the newest download folder, so it comes from the
            // persistent copy or, failing that, from the streaming assets path. The result is kept
            // in CurVersionUpdateInfo.
            var m_UpdateInfo = CurFilePath.ProtoBuf_Deserialize<UpdateInfo>();
            watch2.Stop();
            XHLog.Error($"反序列化时间: {watch2.ElapsedMilliseconds}毫秒");
            CurVersionUpdateInfo = m_UpdateInfo;
            // After an app version change, the asset version goes back to "1", the newest version
            // is cleared, and the current app version is stored so the next start skips the
            // clearing. All of this is saved at once.
            if (IsGameversionUpdate)
            {
                //"有更新当前资源全部下载"
                Assetversion = mInfoVersion.Assetversion = "1";
                NewestUpdateVersion = mInfoVersion.NewestUpdateVersion = "";
                mInfoVersion.Gameversion = CurAppVersion;
                IOHelper.Save(mInfoVersion, true);
            }
            else
            {
                // Same app version: keep the asset version saved by earlier updates.
                Assetversion = mInfoVersion.Assetversion;
            }
        }

        //当前的配置文件
        public static UpdateInfo CurVersionUpdateInfo;
        //******************************* Config *******************************

        public const int bytes1M = 1048576;
        public const int NormalFrameRate = 30; //FPS


        /// 心跳检查返回
        public const long Ticks1Second = 10000000L;

        #region Scene 筛选
        /// <summary>
        /// Format string with one placeholder, which takes the token.
        /// </summary>
        public const string ShopUrl = "https://www.example/pay_en/#/detail?goods_id=1&token={0}";

        #endregion

    }
}
