/// <summary>
/// Effects on the farm: animals, sun, rain, coins to collect, the slide reward and fission (splite) ads.
/// </summary>
public class UserEffectsNet : Singleton<UserEffectsNet>
{
    public SpliteData spliteData;
    public HamsterData hamster_data;
    public WolfData wolf_data;
    public SunData itemSun;
    public CloudData itemCloudData;
    public ReceiveCoinData itemCoinData;
    public int AllWatchAdsNum;
    public UserSlideData userSlideData;

    public void SetUserSliderData(UserSlideData data)
    {
        userSlideData = data;
    }
}
