/*
 * Server calls for the land exploration and catch feature. Each method posts one request through
 * NetUtil, copies the reply into HappyLandModel or UserEffectsNet, and then hands the caller a
 * bool. The methods are async void, so callers cannot await them and the callback is their only
 * completion signal. AddCatchTimes writes into the reward that ReqReward stored, so ReqReward must
 * succeed before it.
 */
using DG.Tweening;
using LitJson;
using Lib;
using Lib.Event;
using System;
using UnityEngine;
using System.Collections.Generic;
using MG004.UserInfo;
using MG004;
using MG004.Lib;

public class HappyLandNet : Singleton<HappyLandNet>
{
    /// <summary>
    /// On success this rebuilds the fragment map and copies the counters into the model. On failure
    /// the model is left as it was and no tip is shown.
    /// </summary>
    public async void EnterHappyLand(Action<bool> action)
    {
        InfoHappyLandIndex info = await NetUtil.PostOnce<InfoHappyLandIndex>(Define.apiProbeIndex, "");
        if (info.success)
        {
            // Clearing first keeps the four Add calls below from throwing on keys left from an
            // earlier entry.
            HappyLandModel.Instance.HappyLandFragmentDic.Clear();

            List<HappyLandFragment> ListHL001 = new List<HappyLandFragment>();
            List<HappyLandFragment> ListHL002 = new List<HappyLandFragment>();
            List<HappyLandFragment> ListHL003 = new List<HappyLandFragment>();
            List<HappyLandFragment> ListHL004 = new List<HappyLandFragment>();

            foreach (var item in info.data.user_probe_data)
            {
                // An index of 0 becomes 1 and is also written back into item: 0 gives 1, 3 stays
                // 3.
                HappyLandFragment HappyFragment = new HappyLandFragment(item.crop_id, item.index = item.index == 0 ? 1 : item.index);
                // Land ids 1 to 4 map to Grass, Volcano, Desert and Ice in that order; fragments
                // with any other id are dropped.
                switch (item.probe_land_id)
                {
                    case 1:
                        ListHL001.Add(HappyFragment);
                        break;
                    case 2:
                        ListHL002.Add(HappyFragment);
                        break;
                    case 3:
                        ListHL003.Add(HappyFragment);
                        break;
                    case 4:
                        ListHL004.Add(HappyFragment);
                        break;
                }
            }

            HappyLandModel.Instance.HappyLandFragmentDic.Add(MapModelChoose.Grass, ListHL001);
            HappyLandModel.Instance.HappyLandFragmentDic.Add(MapModelChoose.Volcano, ListHL002);
            HappyLandModel.Instance.HappyLandFragmentDic.Add(MapModelChoose.Desert, ListHL003);
            HappyLandModel.Instance.HappyLandFragmentDic.Add(MapModelChoose.Ice, ListHL004);

            HappyLandModel.Instance.HappyLandExportTimes = info.data.probe_num;
            HappyLandModel.Instance.HappyLandExportMaxTimes = info.data.probe_data.max_num;
            HappyLandModel.Instance.BuyExporeTimes = info.data.probe_data.coin_probe_num;
            HappyLandModel.Instance.AdsExporeTimes = info.data.probe_data.watch_num;
            HappyLandModel.Instance.AdsExporeMaxTimes = info.data.probe_data.max_watch_num;
            HappyLandModel.Instance.AdsGiveNum = info.data.probe_data.watch_give_num;
            HappyLandModel.Instance.CoinCostList = info.data.probe_data.unit_space;
            HappyLandModel.Instance.HappyDes = info.data.probe_desc;

            // The server's catch_watch_num: the extra catches left, which the catch popup counts
            // down through MaxResumTimes.
            HappyLandModel.Instance.mMaxResumTimes = info.data.catch_watch_num;

            HappyLandModel.Instance.RewardFeiLiaoTimes = info.data.check_give_fertilizer_num;

        }

        action?.Invoke(info.success);
    }
    public async void ReqReward(string id,Action<bool> action)
    {
        JsonData data = new JsonData();
        data["id"] = id;
        InfoHappyLandRewardGet info = await NetUtil.PostOnce<InfoHappyLandRewardGet>(Define.apiProbeGetReward, data.ToJson());
        if (info.success)
        {
            // Keeps the whole response, whose data AddCatchTimes later updates.
            HappyLandModel.Instance.infoHappyLandReward = info;
        }
        else
        {
            TipsView.ShowText(info.msg);
        }

        action?.Invoke(info.success);
    }
    public async void ReqGetFragment(string id, Action<bool> action = null)
    {
        JsonData data = new JsonData();
        data["id"] = id;
        // Neither the model is updated nor a tip shown; the caller gets only the flag.
        InfoBase info =await NetUtil.PostOnce<InfoBase>(Define.apiProbeGetFragmentReq, data.ToJson());

        action?.Invoke(info.success);
    }
    public async void AddCoinTimes(Action<bool> action = null)
    {
        JsonData data = new JsonData();
        // Sends the client's current gold total as a string; no local state changes here, so the
        // caller must refresh afterwards.
        data["coin"] = UserInfoModel.Instance.AllGoldNum.ToString();
        InfoBase info = await NetUtil.PostOnce<InfoBase>(Define.apiProbeAddNum, data.ToJson());
        if (!info.success)
        {
            TipsView.ShowText(info.msg);
        }

        action?.Invoke(info.success);
    }
    /// <summary>
    /// The callback comes first here, unlike AddCatchTimes where it comes last.
    /// </summary>
    public async void AddWitchAdsTimes(Action<bool> action = null, string adsID = "", string realID = "")
    {
        JsonData data = new JsonData();
        data["ads_id"] = adsID;
        data["real_id"] = realID;
        // The Radar slot of AdsPos tags this as the extra-try ad; AddCatchTimes uses the Arrest slot.
        data["ads_type"] = AdModel.Instance.AdsPos[(int)AdsEnum.Radar];
        ReqSpliteInfo info = await NetUtil.PostOnce<ReqSpliteInfo>(Define.apiProbeWatchAds, data.ToJson()); 
        if (info.success)
        {
            UserEffectsNet.Instance.spliteData= info.data.splite_data;
        }
        else
        {
            TipsView.ShowText(info.msg);
        }
        action?.Invoke(info.success);
    }

    public async void AddCatchTimes(int id,string adsID = "", string realID = "", Action<bool> action = null)
    {
        JsonData data = new JsonData();
        data["ads_id"] = adsID;
        data["real_id"] = realID;
        data["ads_type"] = AdModel.Instance.AdsPos[(int)AdsEnum.Arrest];
        data["id"] = id;
        InfoHappyLandRewardGet info = await NetUtil.PostOnce<InfoHappyLandRewardGet>(Define.apiProbeAddCatch, data.ToJson());
        if (info.success)
        {
            // Needs infoHappyLandReward from a successful ReqReward; only is_give is replaced in
            // it.
            HappyLandModel.Instance.infoHappyLandReward.data.is_give = info.data.is_give;
            UserEffectsNet.Instance.spliteData = info.data.splite_data;
        }
        else
        {
            TipsView.ShowText(info.msg);
        }

        action?.Invoke(info.success);
    }

    public async void GiveFeiLiao(Action<bool> act)
    {
        // A counter of 0 skips the request entirely; any other value, even a negative one, still
        // posts.
        if (HappyLandModel.Instance.RewardFeiLiaoTimes == 0)
        {
            act?.Invoke(false);
            return;
        }
        ProbeRewardFertilizerInfo info = await NetUtil.PostOnce<ProbeRewardFertilizerInfo>(Define.apiRewardFertilizer, "");
        if (info.success)
        {
            HappyLandModel.Instance.RewardFeiLiaoTimes = info.data.surplus_num;
            HappyLandModel.Instance.IsGiveFeiLiao = info.data.is_give;
            // Passes is_give rather than success, so a successful reply with is_give false still
            // reports false.
            act?.Invoke(info.data.is_give);
        }
        else
        {
            act?.Invoke(false);
        }
    }
}
