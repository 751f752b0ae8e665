/*
 * Shapes of the happy land server answers, one InfoBase subclass for each request route named in
 * the regions, with the payload in data. NetUtil's PostOnce and PostRepeat fill them from the JSON
 * body through Json.NET, so the field names have to match the server's keys.
 */
using System;
using System.Collections.Generic;

#region 快乐农场 probe/index
/// <summary>
/// When a request fails, NetUtil returns a new instance with code -1, so data stays null; check
/// success before reading it.
/// </summary>
[Serializable]
public class InfoHappyLandIndex : InfoBase
{
    public HappyLandIndexData data;
}
[Serializable]
public class HappyLandIndexData
{
    public List<UserProbeData> user_probe_data;
    public int probe_num;
    public ProbeData probe_data;
    public string probe_desc;
    public int catch_watch_num;
    public int check_give_fertilizer_num;
}
[Serializable]
public class UserProbeData
{
    public int crop_id;
    public int index;
    // 1 grass, 2 volcano, 3 desert, 4 ice.
    public int probe_land_id;
}
[Serializable]
public class ProbeData
{
    public int max_num;
    public int coin_probe_num;
    public int watch_num;
    public int max_watch_num;
    public int watch_give_num;
    public List<string> unit_space;
}
#endregion

#region 奖励 probe/get_reward, probe/add_catch
[Serializable]
public class InfoHappyLandRewardGet : InfoBase
{
    /// <summary>
    /// HappyLandModel keeps an answer of this type in infoHappyLandReward.
    /// </summary>
    public HappyLandRewardData data;
}
[Serializable]
public class HappyLandRewardData
{
    public bool is_give;
    public SpliteData splite_data;
}
#endregion

#region 看广告加次数 probe/watch_ads
[Serializable]
public class ReqSpliteInfo : InfoBase
{
    public SpliteInfoData data;
}
[Serializable]
public class SpliteInfoData
{
    public SpliteData splite_data;
}
#endregion

#region 赠送肥料 probe/reward_fertilizer
[Serializable]
public class ProbeRewardFertilizerInfo : InfoBase
{
    public ProbeRewardFertilizerData data;
}
[Serializable]
public class ProbeRewardFertilizerData
{
    public int surplus_num;
    public bool is_give;
}
#endregion
