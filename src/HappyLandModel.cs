using System.Collections.Generic;

/// <summary>
/// The happy land (explore) mode: fragments on each map, tries, ads and rewards.
/// </summary>
public class HappyLandModel : Singleton<HappyLandModel>
{
    public Dictionary<MapModelChoose, List<HappyLandFragment>> HappyLandFragmentDic = new Dictionary<MapModelChoose, List<HappyLandFragment>>();
    public int HappyLandExportTimes;
    public int HappyLandExportMaxTimes;
    public int BuyExporeTimes;
    public int AdsExporeTimes;
    public int AdsExporeMaxTimes;
    public int AdsGiveNum;
    public List<string> CoinCostList;
    public string HappyDes;
    // Extra catches by ad left: the server's count, which the catch popup counts down.
    public int mMaxResumTimes;
    public int MaxResumTimes { get { return mMaxResumTimes; } set { mMaxResumTimes = value; } }
    public int RewardFeiLiaoTimes;
    public bool IsGiveFeiLiao;
    public InfoHappyLandRewardGet infoHappyLandReward;
}

/// <summary>
/// A crop fragment lying on a happy land map, at a place index (1 and up).
/// </summary>
public class HappyLandFragment
{
    public int CropID;
    public int Index;

    public HappyLandFragment(int cropId, int index)
    {
        CropID = cropId;
        Index = index;
    }
}
