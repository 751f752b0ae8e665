/*
 * Shape of the user-land answer: InfoUserLand wraps UserLandData, which gathers the player's
 * assets, every land and crop, and the state of boxes, weather, ads, investments, scenes, speeds
 * and play-time limits. Only data and receive_coin_data are given objects up front.
 */
using System;
using System.Collections.Generic;

#region 用户土地 userland/user_land
[Serializable]
public class InfoUserLand : InfoBase
{
    /// <summary>
    /// Created up front so code reading data before the first answer finds an empty UserLandData
    /// rather than null.
    /// </summary>
    public UserLandData data = new UserLandData();
}
[Serializable]
public class UserLandData
{
    public ItemUserAssets user_info;
    public List<ItemUserLandList> user_land_list;
    public List<ItemCropState> user_crop_list;
    public BoxData box_data;
    public CoinBoxData coin_box_data;
    public HamsterData hamster_data;
    public WolfData wolf_data;
    public BirdExporeIndexData bird_explore;
    public UserHarvestData user_harvest;
    public UserSlideData user_slide;
    public int current_used_scene;
    public SunData sun_data;
    public CloudData cloud_data;
    // Set up front: the coins waiting to be collected are saved even before a login.
    public ReceiveCoinData receive_coin_data = new ReceiveCoinData();
    // Ads the player may skip today.
    public int free_num;
    public GiveSeedOpenData give_seed_open;
    public SpliteData splite_data;
    /// <summary>
    /// The same InvestInfoData type comes back as UserPlantData.invest_info in the planting answer,
    /// so both answers share this invest list shape.
    /// </summary>
    public InvestInfoData invest_info;
    public TreasureData treasure_data;
    public List<UserSceneListItem> user_scene_list;
    /// <summary>
    /// The harvest answer's HarvestSpeedData holds a matching pair of speed strings but names them
    /// scene_speed and land_speed, so the two types do not map onto each other by field name.
    /// </summary>
    public CurrentSpeedData current_speed_data;
    public OtherData other_data;
}
[Serializable]
public class ItemUserAssets : ItemBase
{
    /// <summary>
    /// Seed and coin amounts are carried as text, the fertilizer amount as a float.
    /// </summary>
    public string seed_num;
    public string coin;
    public float fertilizer_num;
    // Free wood boxes, gold boxes and treasure hunts.
    public int c_box;
    public int r_box;
    public int treasure_num;
}
[Serializable]
public class ItemUserLandList : ItemBase
{
    public int land_id;
    // 0: nothing planted.
    public int crop_id;
    public int invest_num;
    public CropInfo crop_info;
    public int land_level;
    /// <summary>
    /// An int here, while the fertilizer totals (fertilizer_num, GoldLandUpData.current_fertilizer)
    /// are floats.
    /// </summary>
    public int used_fertilizer;
}
[Serializable]
public class CropInfo
{
    public int current_crop_weight;
    // Seconds of one product cycle.
    public string current_initial_space;
    public float current_crop_speed;
}
[Serializable]
public class ItemCropState : ItemBase
{
    public int crop_id;
    public int crop_fragment_num;
    public int crop_up_type;
}
[Serializable]
public class BoxData
{
    public float need_seed;
    public int surplus_num;
}
[Serializable]
public class CoinBoxData
{
    public int coin_open_num;
    public List<string> unit_space;
}
[Serializable]
public class TreasureData
{
    public float need_seed;
    public int surplus_num;
}
[Serializable]
public class HamsterData
{
}
[Serializable]
public class WolfData
{
}
[Serializable]
public class UserSlideData
{
}
[Serializable]
public class GiveSeedOpenData
{
}
[Serializable]
public class SunData
{
    // Output multiplier while the sun shines.
    public float coin_num;
}
[Serializable]
public class CloudData
{
    // Unix seconds when the rain ends, and its output multiplier.
    public long end_time;
    public float coin_num;
}
[Serializable]
public class ReceiveCoinData
{
    public int num;
}
[Serializable]
public class SpliteData
{
    public int watch_ads_num;
}
[Serializable]
public class InvestInfoData
{
    public List<InvestDataItem> invest_arr;
}
[Serializable]
public class InvestDataItem
{
}
[Serializable]
public class UserSceneListItem : ItemBase
{
    public int scene_id;
    public int fragment_num;
}
[Serializable]
public class CurrentSpeedData
{
    public string current_land_speed;
    public string current_scene_speed;
}
[Serializable]
public class OtherData
{
    public bool is_show_indulge;
    // Seconds until the player may play again.
    public long indulge_time;
    public bool is_authentication;
}
/// <summary>
/// Harvest progress as sent inside the land answer; the harvest answer's UserHarvestInfoData names
/// the threshold next_need_num and adds add_seed_num and the speeds, so the two are separate types.
/// </summary>
[Serializable]
public class UserHarvestData
{
    public int user_harvest_num;
    public int need_num;
    public float get_seed;
    public int need_plant_num;
}
#endregion
