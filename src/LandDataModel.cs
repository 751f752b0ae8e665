using System;
using System.Collections.Generic;
using MG004.Common;
using MG004.Lib;

/// <summary>
/// The player's lands: what grows on each, the land levels, the crop states and the crop upgrade tables.
/// </summary>
public class LandDataModel : Singleton<LandDataModel>
{
    // Land id → its crop.
    public Dictionary<int, BuildData> BuildDataDic = new Dictionary<int, BuildData>();
    public Dictionary<int, LandData> LandDataDic = new Dictionary<int, LandData>();
    // Land id → land level, and → fertilizer used on it.
    public Dictionary<int, int> LandBigLeveDic = new Dictionary<int, int>();
    public Dictionary<int, int> LandLeveDic = new Dictionary<int, int>();
    // Crop id → the player's fragments and upgrade of that crop.
    public Dictionary<int, ItemCropState> OwnerBuildDataDic = new Dictionary<int, ItemCropState>();
    // Land id → crop ids it can grow.
    public Dictionary<int, List<int>> LandCanBuildIdDic = new Dictionary<int, List<int>>();

    // Crop id → upgrade and level tables, and its sprite name.
    public Dictionary<int, CropUpConfig> LeveUpConfig1 = new Dictionary<int, CropUpConfig>();
    public Dictionary<int, CropUpConfig> LeveUpConfig2 = new Dictionary<int, CropUpConfig>();
    public Dictionary<int, CropUpConfig> LeveUpConfig3 = new Dictionary<int, CropUpConfig>();
    public Dictionary<int, CropUpConfig> LeveUpConfig4 = new Dictionary<int, CropUpConfig>();
    public Dictionary<int, CropLevelConfig> CropLevelConfigDic = new Dictionary<int, CropLevelConfig>();
    public Dictionary<int, string> CropUniqueDic = new Dictionary<int, string>();

    public UserHarvestData userHarvest = new UserHarvestData();
    public BigVal CurSceneBuff = BigVal.Zero;
    public BigVal CurLandGoldBuff = BigVal.Zero;
    public int m_BarvestBuildTimes;
    public float m_HarvestGetSeedNum;

    // What StorageData last saved for this player.
    public LandDataStorage mStorage = new LandDataStorage();

    /// <summary>
    /// Seconds of one product cycle on the land: the crop's own time (the crop table's until the server gives one),
    /// never below the table's minimum.
    /// </summary>
    public float GetLandBaseProductTime(int landId)
    {
        BuildData build = BuildDataDic[landId];
        Cfg_BuildData cfg;
        if (!CfgModel.Instance.BuildDataDic.TryGetValue(build.BuildID, out cfg))
        {
            return build.ProductTimes;
        }
        float time = build.ProductTimes > 0 ? build.ProductTimes : cfg.BaseProductTime;
        float min;
        return float.TryParse(cfg.MinProductTime, out min) ? Math.Max(time, min) : time;
    }

    /// <summary>
    /// The crop's speed on the land: raised by land_addition percent per land level, and multiplied while
    /// the rain (until its end time) or the sun lasts.
    /// </summary>
    public float GetBuildProductSpeed(int landId)
    {
        float speed = BuildDataDic[landId].productSpeed;
        Cfg_LandData land;
        float addition;
        int level;
        if (CfgModel.Instance.LandDataDic.TryGetValue(landId, out land) && float.TryParse(land.GoldLandUp, out addition)
            && LandBigLeveDic.TryGetValue(landId, out level))
        {
            speed *= 1 + addition * level / 100f;
        }
        BuildBuffModel buff = Singleton<BuildBuffModel>.Instance;
        if (buff.RainBeiShu > 0 && buff.RainBuffEndTimeStamp > DataUtil.GetUnixTime())
        {
            speed *= buff.RainBeiShu;
        }
        if (buff.IsIngSunBuff && buff.SunBeiShu > 0)
        {
            speed *= buff.SunBeiShu;
        }
        return speed;
    }

    /// <summary>
    /// The player's state of a crop; a crop not collected yet has no fragments.
    /// </summary>
    public ItemCropState GetBuildFragmentData(int cropId)
    {
        ItemCropState state;
        return OwnerBuildDataDic.TryGetValue(cropId, out state) ? state : new ItemCropState { crop_id = cropId };
    }

    /// <summary>
    /// Each land of the land table → the crop ids of its CanBuildID ("1,2,3").
    /// </summary>
    public void SetLandCanBuildIdDic()
    {
        LandCanBuildIdDic.Clear();
        foreach (Cfg_LandData land in CfgModel.Instance.LandDataDic.Values)
        {
            List<int> ids = new List<int>();
            foreach (string id in (land.CanBuildID ?? "").Split(new[] { ',', '|' }, StringSplitOptions.RemoveEmptyEntries))
            {
                ids.Add(int.Parse(id));
            }
            LandCanBuildIdDic[land.LandID] = ids;
        }
    }

    public void ReadData()
    {
        IOHelper.Read<LandDataStorage>(ref mStorage, false);
    }

    // Saves the lands' crops for this player.
    public void StorageData()
    {
        mStorage.BuildDataDic = new Dictionary<int, BuildData>(BuildDataDic);
        IOHelper.Save<LandDataStorage>(mStorage, false);
    }

    public void ExitLogin()
    {
        BuildDataDic.Clear();
        LandDataDic.Clear();
        LandBigLeveDic.Clear();
        LandLeveDic.Clear();
        OwnerBuildDataDic.Clear();
        LandCanBuildIdDic.Clear();
        userHarvest = new UserHarvestData();
        CurSceneBuff = BigVal.Zero;
        CurLandGoldBuff = BigVal.Zero;
        m_BarvestBuildTimes = 0;
        m_HarvestGetSeedNum = 0;
        mStorage = new LandDataStorage();
    }
}

/// <summary>
/// A land the player has opened, and the crop on it.
/// </summary>
public class LandData
{
    public int LandID;
    public bool IsLock;
    public int BuildID;

    public LandData(int landId, bool isLock, int buildId)
    {
        LandID = landId;
        IsLock = isLock;
        BuildID = buildId;
    }
}

/// <summary>
/// The crop on a land: its id, level (weight), seconds per product cycle and speed.
/// </summary>
[Serializable]
public class BuildData
{
    public int BuildID;
    public int BuildLeve;
    public float ProductTimes;
    public float productSpeed;
}

/// <summary>
/// The lands saved on the device for one player (IOHelper).
/// </summary>
[Serializable]
public class LandDataStorage
{
    public Dictionary<int, BuildData> BuildDataDic = new Dictionary<int, BuildData>();
}
