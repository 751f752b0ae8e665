using System.Collections.Generic;

/// <summary>
/// The trading center: the crop ids traded, in ascending order (from the crop table).
/// </summary>
public class TradingCenterModel : Singleton<TradingCenterModel>
{
    public List<int> BuildIDList = new List<int>();

    // The crop ids belong to the config, not to the player.
    public void ExitLogin()
    {
    }
}

// The models below hold nothing a login fills in this build, so their ExitLogin has nothing to clear.
public class MyCenterModel : Singleton<MyCenterModel>
{
    public void ExitLogin()
    {
    }
}

public class TogetherModel : Singleton<TogetherModel>
{
    public void ExitLogin()
    {
    }
}

public class SeedModel : Singleton<SeedModel>
{
    public void ExitLogin()
    {
    }
}

// Created once the lands are loaded.
public class SingleInitModel : Singleton<SingleInitModel>
{
}
