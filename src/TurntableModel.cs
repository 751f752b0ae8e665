using UnityEngine;

/// <summary>
/// The turntable: spins and the time its ad may be watched again, kept in PlayerPrefs per player.
/// </summary>
public class TurntableModel : Singleton<TurntableModel>
{
    public int TurntableTimes;
    public long WitchAdsNeedTime;

    public void InitData()
    {
        string userId = Singleton<LoginModel>.Instance.UserId;
        TurntableTimes = PlayerPrefs.GetInt("TurntableTimes" + userId, 0);
        WitchAdsNeedTime = PlayerPrefs.GetInt("TurntableAdsTime" + userId, 0);
    }
}
