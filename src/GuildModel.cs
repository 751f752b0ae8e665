using MG004.UserInfo;

/// <summary>
/// The new-player guide: its step is kept in the player's saved data (UserInfoStorage).
/// </summary>
public class GuildModel : Singleton<GuildModel>
{
    // 9 and above: the guide is done.
    public int GuildStep;

    public void InitData()
    {
        Singleton<UserInfoModel>.Instance.ReadData();
        GuildStep = Singleton<UserInfoModel>.Instance.mInfoStorage.GuildStep;
    }
}
