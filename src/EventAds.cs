/// <summary>
/// A reward-ad callback from the native side (posted as RewardAdCheck): the ad network
/// (0 GroMore, 1 TopOn), the ad's ids, and which of its events this is.
/// </summary>
public class EventAds
{
    public int Platform;
    public string AdsId;
    public string RitId;
    public bool OnError;
    public string MsgCode;
    public string MsgError;
    public bool OnReward;
    public int NumClick;
    public bool OnClick;
    public bool OnClose;
    public bool OnShow;
}
