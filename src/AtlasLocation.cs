/*
 * Maps an atlas name, as passed by AtlasManager, to the data location whose root path its bundle
 * sits under; every entry here is Lobby.
 */
using System.Collections.Generic;
using MG004.Lib;

/// <summary>
/// 图集所在的数据位置
/// </summary>
public class AtlasLocation
{
    /// <summary>
    /// Keys are matched case-sensitively before any lowercasing; a name not listed leaves the
    /// enum's default value in the caller's TryGetValue.
    /// </summary>
    public static Dictionary<string, DataLocation> dicAtlasLocation = new Dictionary<string, DataLocation>
    {
        {"Common", DataLocation.Lobby},
        {"Login", DataLocation.Lobby},
        {"MainGameMap", DataLocation.Lobby},
        {"BuildLandType", DataLocation.Lobby},
        {"Harvest", DataLocation.Lobby},
        {"Order", DataLocation.Lobby},
        {"Explore", DataLocation.Lobby},
        {"Signin", DataLocation.Lobby},
        {"MainUI", DataLocation.Lobby},
        {"Together", DataLocation.Lobby},
        {"BuildIconSmall", DataLocation.Lobby},
        {"CropBigIcon", DataLocation.Lobby},
        {"Collection", DataLocation.Lobby},
        {"Illustrate", DataLocation.Lobby},
        {"TraddingCenter", DataLocation.Lobby},
        {"MyCenter", DataLocation.Lobby},
        {"Seed", DataLocation.Lobby},
        {"Welfare", DataLocation.Lobby},
        {"HelpCenter", DataLocation.Lobby},
        {"Loot", DataLocation.Lobby},
    };
}
