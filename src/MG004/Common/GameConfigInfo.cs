using System;
using System.Collections.Generic;

#region 游戏参数 index/initParams
[Serializable]
public class InfoGameParams : InfoBase
{
    // Set up front: the flags read as false until the answer comes.
    public GameParamsData data = new GameParamsData();
}
[Serializable]
public class GameParamsData
{
    public string version;
    public string resources_version;
    public int curlastsize;
    // Where the new app is downloaded.
    public string is_update_apk;
    public bool is_apple_login;
    public bool token_is_valid;
    public bool is_ali_risk;
    public bool is_td_risk;
}
#endregion

#region 主场景配置 index/index
[Serializable]
public class InfoGameIndex : InfoBase
{
    public GameIndexData data;
}
[Serializable]
public class GameIndexData
{
    // BigVal's unit names.
    public List<string> unit_arr;
    public List<ItemLand> land_list;
    public List<ItemCrop> crop_list;
    public List<SceneListConfig> scene_list;
}
[Serializable]
public class ItemLand : ItemBase
{
    public int land_id;
    public string land_price;
    // Crop ids the land can grow, "1,2,3".
    public string crop_ids;
    // Percent more output per land level.
    public string land_addition;
    public string land_fertilizer;
}
[Serializable]
public class ItemCrop : ItemBase
{
    public int crop_id;
    public string crop_title;
    public int crop_type;
    public int land_color;
    public int initial_space;
    public string initial_output_coin;
    public int start_up_coin;
    public string min_space;
    public CropInvestConfig crop_invest_coinfig;
    public CropUpConfig crop_up_config_1;
    public CropUpConfig crop_up_config_2;
    public CropUpConfig crop_up_config_3;
    public CropUpConfig crop_up_config_4;
    public CropLevelConfig crop_level;
    // Sprite name without its "p_" prefix.
    public string crop_unique;
}
[Serializable]
public class CropInvestConfig
{
}
[Serializable]
public class CropUpConfig
{
}
[Serializable]
public class CropLevelConfig
{
}
[Serializable]
public class SceneListConfig : ItemBase
{
    public int id;
    public string scene_name;
}
#endregion
