/*
 * Holds the player's gold, seed and fertilizer totals, plus the land data and a persisted storage
 * record. Most setters change a total and then post an event on MessageCenter so views can
 * refresh; a few set values silently. InitData loads the totals from server assets, preferring
 * gold that the land sync cached in PlayerPrefs. SaveData writes the storage record through
 * IOHelper and the turntable values to PlayerPrefs, and ReadData reloads the record.
 */
using Lib;
using LitJson;
using MG004.Lib;
using MG004.UserInfo;
using UnityEngine;

namespace MG004.UserInfo
{
    /// <summary>
    /// IOHelper serialises this record in SaveData and reloads it in ReadData. SaveData never
    /// writes TurntableTimes, because the turntable count goes to PlayerPrefs instead.
    /// </summary>
    public class UserInfoStorage
    {
        //现在挂机存储多少金币
        public int GoldGetNum;
        //有效的开始时间
        public long GoldStartTime;
        //每次领金币的数目
        public int GoldGetVal;
        //引导步骤
        public int GuildStep;
        //所有的金币、、
        public string AllGoldNum = "";
        //转盘次数
        public int TurntableTimes = -1;
        //转盘广告时间
        public long TurntableAdsTime = -1;
    }

    public class UserInfoModel : Singleton<UserInfoModel>
    {
        public BigVal AllGoldNum { get { return mAllGoldNum; } }
        private BigVal mAllGoldNum = new BigVal("0");//玩家所有的金币
        public float AllSeedNum { get { return mAllSeedNum; } set { mAllSeedNum = value; } }
        private float mAllSeedNum;//种子数
        public float AllFertilizerNum { get { return mAllFertilizerNum; } }
        private float mAllFertilizerNum;//肥料数

        public InfoUserLand mInfoUserLand = new InfoUserLand();
        public UserInfoStorage mInfoStorage = new UserInfoStorage();
        public UserInfoModel()
        {

        }

        /// <summary>
        /// 设置金币值
        /// </summary>
        /// <param name="type">1=增加，2=减少</param>
        public void SetAllGoldNum(BigVal num, int type = 1)
        {
            // Any type other than 1 subtracts, not only 2.
            if (type == 1)
            {
                if (Singleton<BuildBuffModel>.Instance.IsIngSunBuff)
                {
                    // While the sun buff is active, gains are also added to its tally. Only this
                    // BigVal overload does so.
                    Singleton<BuildBuffModel>.Instance.IngSunGetGoldNum += num;
                }
                mAllGoldNum += num;
            }
            else
            {
                mAllGoldNum -= num;
            }
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.UpdateAllGoldNum, mAllGoldNum);
        }

        /// <summary>
        /// 设置金币值
        /// </summary>
        /// <param name="type">1=增加，2=减少</param>
        public void SetAllGoldNum(string num, int type = 1)
        {
            if (type == 1)
            {
                // Adds the string directly to the BigVal, without touching the sun buff tally.
                mAllGoldNum += num;
            }
            else
            {
                mAllGoldNum -= num;
            }
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.UpdateAllGoldNum, mAllGoldNum);
        }

        /// <summary>
        /// 设置种子数目
        /// </summary>
        public void SetAllSeedNum(float num)
        {
            // Adds a delta; pass a negative value to subtract.
            mAllSeedNum += num;
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.UpdateAllSeedNum, mAllSeedNum);
        }
        public void InitData(float Seednum)
        {
            // Sets the seed count without posting an update event.
            mAllSeedNum = Seednum;
        }

        public void InitData(ItemUserAssets userAssetsInfo)
        {
            // float.Parse throws if seed_num is not numeric.
            mAllSeedNum = float.Parse(userAssetsInfo.seed_num);
            // The cached value exists when the last land sync in HarvestNet failed, so it takes
            // priority over the server coin.
            if (PlayerPrefs.HasKey("ALLGOLD" + Singleton<LoginModel>.Instance.UserId))
            {
                mAllGoldNum = BigVal.ToMap(PlayerPrefs.GetString("ALLGOLD" + Singleton<LoginModel>.Instance.UserId));
            }
            else
            {
                mAllGoldNum = BigVal.ToMap(userAssetsInfo.coin);
            }
        }

        public void SetAllFertilizerNum(float num)
        {
            // Adds to the total, whereas SetmAllFertilizerNum below replaces it.
            mAllFertilizerNum += num;
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.UpdateAllFertilizerNum, mAllFertilizerNum);
        }

        public void SetmAllFertilizerNum(float num)
        {
            mAllFertilizerNum = num;
            Singleton<MessageCenter>.Instance.PostEvent(eGameLogicEventType.UpdateAllFertilizerNum, mAllFertilizerNum);
        }

        /// <summary>
        /// 提交成功建筑，金币置0
        /// </summary>
        public void BarvestBuildSuccess()
        {
            // Resets gold without posting an update event. SetmAllGoldNum below does the same for
            // any value.
            mAllGoldNum = BigVal.Zero;
        }

        public void SetmAllGoldNum(BigVal val)
        {
            mAllGoldNum = val;
        }

        public void GetReward(string type, string Num)
        {
            switch (type)
            {
                case "coin":
                    // Routes to the setters above so the usual update events are posted.
                    Singleton<UserInfoModel>.Instance.SetAllGoldNum(BigVal.ToMap(Num));
                    break;
                case "fertilizer":
                    Singleton<UserInfoModel>.Instance.SetAllFertilizerNum(float.Parse(Num));
                    break;
                case "seed":
                    Singleton<UserInfoModel>.Instance.SetAllSeedNum(float.Parse(Num));
                    break;
                case "c_box":
                    Singleton<ShopModel>.Instance.FreeWoodBoxNum += int.Parse(Num);
                    break;
                case "r_box":
                    Singleton<ShopModel>.Instance.FreeGoldBoxNum += int.Parse(Num);
                    break;
                case "map":
                    // Num is ignored here; the fragment added belongs to the current
                    // ShopModel.SceneID.
                    Singleton<ChangeSceneModel>.Instance.AddSceneFragement(Singleton<ShopModel>.Instance.SceneID);
                    break;
                // Unknown types are ignored.
                default:
                    break;
            }
        }

        public void SaveData()
        {
            mInfoStorage.GoldGetNum = mInfoUserLand.data.receive_coin_data.num;
            // Stores the moment cooling ends, as the current time plus the main UI cool time.
            mInfoStorage.GoldStartTime = DataUtil.GetUnixTime() + Singleton<MainUIControl>.Instance.MainUi.coolTime;
            mInfoStorage.TurntableAdsTime = Singleton<TurntableModel>.Instance.WitchAdsNeedTime;
            PlayerPrefs.SetInt("TurntableTimes" + Singleton<LoginModel>.Instance.UserId, Singleton<TurntableModel>.Instance.TurntableTimes);
            // PlayerPrefs.SetInt takes an int, so the ads time is cast.
            PlayerPrefs.SetInt("TurntableAdsTime" + Singleton<LoginModel>.Instance.UserId, (int)Singleton<TurntableModel>.Instance.WitchAdsNeedTime);
            IOHelper.Save<UserInfoStorage>(mInfoStorage);
        }

        public void ReadData()
        {

            // Passed by ref so the read can replace the whole record.
            IOHelper.Read<UserInfoStorage>(ref mInfoStorage);
        }
    }
}
