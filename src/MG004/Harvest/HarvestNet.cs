/*
 * Pushes the client's land state and gold total to the server, and applies harvest results from
 * it. ReqLandAsync turns every non-null land in LandDataModel into a pipe-separated string. Before
 * posting, it caches the gold total in PlayerPrefs under "ALLGOLD" plus the user id, and clears
 * that key on success. A failed sync therefore leaves a value that UserInfoModel.InitData prefers
 * over the server coin on the next load. ReqLandHarvest copies the harvest counters, seed gain and
 * speed buffs from the reply into LandDataModel and into this object.
 */
using LitJson;
using MG004.Build;
using MG004.Common;
using MG004.Lib;
using MG004.UserInfo;
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;
using UnityEngine.SceneManagement;

namespace MG004.Harvest
{
    public class HarvestNet : Singleton<HarvestNet>
    {
        /// <summary>
        /// Seeds gained by the last successful harvest, taken from add_seed_num.
        /// </summary>
        public float HarvestGetSeedNum;

        public async void ReqLandAsync(Action<bool> action = null)
        {
            // Returns without calling action, so callers get no result in the Start scene.
            if (SceneManager.GetActiveScene().name == "Start")
            {
                return;
            }
            //组装
            StringBuilder condition = new StringBuilder();
            foreach (KeyValuePair<int, BuildData> item in Singleton<LandDataModel>.Instance.BuildDataDic)
            {
                int index = item.Key;
                // Each land needs a matching entry in InvestBuffDic, because that dictionary is
                // indexed below without a check.
                if (Singleton<LandDataModel>.Instance.BuildDataDic[index] != null)
                {
                    int cropid = Singleton<LandDataModel>.Instance.BuildDataDic[index].BuildID;
                    float baseTime = Singleton<LandDataModel>.Instance.GetLandBaseProductTime(index);
                    string speed = Singleton<LandDataModel>.Instance.GetBuildProductSpeed(index).ToString();
                    int buildlv = Singleton<LandDataModel>.Instance.BuildDataDic[index].BuildLeve;
                    int times = Singleton<BuildBuffModel>.Instance.InvestBuffDic[index].Times;
                    // One entry per land, as index:crop:speed:baseTime:level:times. For example,
                    // two lands give "1:5:2.5:30:3:0|2:7:1:60:1:2|" before the trailing pipe is
                    // cut.
                    condition.Append($"{index}:{cropid}:{speed}:{baseTime}:{buildlv}:{times}|");
                }
            }
            JsonData mJson = new JsonData();
            if (condition.Length > 0)
            {
                // Drops the final "|"; with no lands the string stays empty and is still sent.
                condition.Remove(condition.Length - 1, 1);
            }
            mJson["crop_data"] = condition.ToString();
            mJson["coin"] = Singleton<UserInfoModel>.Instance.AllGoldNum.ToString();
            Debug.Log(mJson.ToJson());
            // Without a token nothing is cached or sent, and action is not called.
            if (string.IsNullOrEmpty(global::Lib.NetUtil.UserToken))
            {
                return;
            }
            PlayerPrefs.SetString("ALLGOLD" + Singleton<LoginModel>.Instance.UserId, Singleton<UserInfoModel>.Instance.AllGoldNum.ToString());
            var mInfoBase = await global::Lib.NetUtil.PostOnce<InfoBase>(Define.apiUserLandSync, mJson.ToJson());
            if (mInfoBase.success)
            {
                PlayerPrefs.DeleteKey("ALLGOLD" + Singleton<LoginModel>.Instance.UserId);
            }
            else if (mInfoBase.code == 200)
            {
                TipsView.ShowText(mInfoBase.msg);
                DelayedTask.Instance.AddDelayedTask(() => { Application.Quit(); }, 2.0f);
            }
            action?.Invoke(mInfoBase.success);
        }

        /// <summary>
        /// 收割
        /// </summary>
        public async void ReqLandHarvest(Action<bool> SuccessCallBack)
        {
            var mInfoUserHarvest = await global::Lib.NetUtil.PostOnce<InfoUserHarvest>(Define.apiUserLandHarvest, string.Empty);
            if (mInfoUserHarvest.success)
            {
                UserHarvestData userHarvestData = Singleton<LandDataModel>.Instance.userHarvest;
                userHarvestData.user_harvest_num = mInfoUserHarvest.data.user_harvest_num;
                userHarvestData.need_num = mInfoUserHarvest.data.next_need_num;
                userHarvestData.get_seed = mInfoUserHarvest.data.get_seed;
                userHarvestData.need_plant_num = mInfoUserHarvest.data.need_plant_num;
                // Assigning the record back keeps the model updated whether UserHarvestData is a
                // class or a struct.
                Singleton<LandDataModel>.Instance.userHarvest = userHarvestData;
                HarvestGetSeedNum = mInfoUserHarvest.data.add_seed_num;
                // Both buff maps are converted from the reply with BigVal.ToMap and replace the
                // previous ones.
                Singleton<LandDataModel>.Instance.CurSceneBuff = BigVal.ToMap(mInfoUserHarvest.data.current_speed_data.scene_speed);
                Singleton<LandDataModel>.Instance.CurLandGoldBuff = BigVal.ToMap(mInfoUserHarvest.data.current_speed_data.land_speed);
            }
            else
            {
                TipsView.ShowText(mInfoUserHarvest.msg);
            }

            SuccessCallBack?.Invoke(mInfoUserHarvest.success);
        }
    }
}
