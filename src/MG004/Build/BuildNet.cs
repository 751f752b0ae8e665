/*
 * Sends land plant and land upgrade requests as JSON posts through NetUtil.PostOnce. Both methods
 * are async void, so the caller learns the outcome only through its callback. On success each
 * method copies one field of the reply into a shared singleton model. On failure it shows the
 * server message as a tip. The callback runs after that handling, so a caller can read the updated
 * model inside it.
 */
using LitJson;
using MG004.Common;
using MG004.Harvest;
using MG004.Lib;
using MG004.UserInfo;
using System;
using UnityEngine;

namespace MG004.Build
{
    public class BuildNet : Singleton<BuildNet>
    {
        /// <param name="land_id">土地ID</param>
        /// <param name="crop_id">作物ID</param>
        public async void ReqLandPlant(int land_id, int crop_id, Action<bool> act)
        {

            // Body is e.g. {"land_id":3,"crop_id":12}.
            JsonData mJson = new JsonData();
            mJson["land_id"] = land_id;
            mJson["crop_id"] = crop_id;
            Debug.Log(mJson.ToJson());
            var mInfoUserPlantInfo = await global::Lib.NetUtil.PostOnce<UserPlantInfo>(Define.apiUserPlant, mJson.ToJson());
            if (mInfoUserPlantInfo.success)
            {
                // Replaces the stored investment info wholesale with the server's copy.
                Singleton<BuildBuffModel>.Instance.investInfoData = mInfoUserPlantInfo.data.invest_info;
            }
            else
            {
                TipsView.ShowText(mInfoUserPlantInfo.msg);
            }
            act?.Invoke(mInfoUserPlantInfo.success);
        }

        /// <summary>
        /// 升级
        /// </summary>
        /// <param name="land_id">土地ID</param>
        /// <param name="fertilizer_num">肥料数量</param>
        public async void ReqLandUpgrade(int land_id, int fertilizer_num, Action<bool> action)
        {
            JsonData mJson = new JsonData();
            mJson["land_id"] = land_id;
            mJson["fertilizer_num"] = fertilizer_num;
            Debug.Log(mJson.ToJson());
            var mInfoBase = await global::Lib.NetUtil.PostOnce<GoldLandUpInfo>(Define.apiUserLandUpgrade, mJson.ToJson());
            if (mInfoBase.success)
            {
                // Sets the fertilizer total to the server's current value rather than adding to
                // it, and posts the fertilizer update event.
                Singleton<UserInfoModel>.Instance.SetmAllFertilizerNum(mInfoBase.data.current_fertilizer);
            }
            else
            {
                TipsView.ShowText(mInfoBase.msg);
            }
            action?.Invoke(mInfoBase.success);
        }
    }
}
