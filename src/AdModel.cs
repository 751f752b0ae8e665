using System;
using System.Collections.Generic;

/// <summary>
/// Ad settings and state: the ad position sent with each ad reward request, and whether an ad is
/// on screen now.
/// </summary>
public class AdModel : Singleton<AdModel>
{
    /// <summary>
    /// The "ads_type" sent to the server for each AdsEnum slot, e.g. AdsPos[(int)AdsEnum.Arrest].
    /// </summary>
    public List<string> AdsPos = new List<string>();

    /// <summary>True from an ad's show event until it closes or fails.</summary>
    public bool GetAdShowState { get; private set; }

    public AdModel()
    {
        Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.RewardAdCheck, OnRewardAdCheck);
    }

    /// <summary>
    /// The game parameters carry no ad positions, so each AdsEnum slot is named after its member.
    /// </summary>
    public void InitAds(InfoGameParams gameParams)
    {
        AdsPos.Clear();
        AdsPos.AddRange(Enum.GetNames(typeof(AdsEnum)));
    }

    /// <summary>New game parameters: no ad is showing.</summary>
    public void InitInterAds(InfoGameParams gameParams)
    {
        GetAdShowState = false;
    }

    private void OnRewardAdCheck(object data)
    {
        EventAds ev = (EventAds)data;
        if (ev.OnShow)
        {
            GetAdShowState = true;
        }
        else if (ev.OnClose || ev.OnError)
        {
            GetAdShowState = false;
        }
    }
}
