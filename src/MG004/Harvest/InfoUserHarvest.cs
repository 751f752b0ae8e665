/*
 * Shape of the harvest answer: the harvest count and its next threshold, the seeds gained and
 * added, and the scene and land speeds as text.
 */
using System;

#region 收割 userland/harvest
[Serializable]
public class InfoUserHarvest : InfoBase
{
    public UserHarvestInfoData data;
}
[Serializable]
public class UserHarvestInfoData
{
    public int user_harvest_num;
    public int next_need_num;
    public float get_seed;
    public int need_plant_num;
    public float add_seed_num;
    public HarvestSpeedData current_speed_data;
}
[Serializable]
public class HarvestSpeedData
{
    public string scene_speed;
    public string land_speed;
}
#endregion
