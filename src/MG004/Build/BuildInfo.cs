/*
 * Shapes of the planting and land-upgrade answers: each Info class wraps a data object carrying
 * the invest list or the land's fertilizer.
 */
using System;

#region 种植 userland/user_plant
[Serializable]
public class UserPlantInfo : InfoBase
{
    public UserPlantData data;
}
[Serializable]
public class UserPlantData
{
    public InvestInfoData invest_info;
}
#endregion

#region 土地升级 userland/land_update
[Serializable]
public class GoldLandUpInfo : InfoBase
{
    public GoldLandUpData data;
}
[Serializable]
public class GoldLandUpData
{
    public float current_fertilizer;
}
#endregion
