using System;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Shows reward videos through the SDK bridge and reports the result once.
/// </summary>
public class AdController : Singleton<AdController>
{
    /// <summary>Ad network for reward videos: 0 GroMore, 1 TopOn.</summary>
    public int AdsPlatform = 0;

    private bool waiting;
    private GameObject rewardBtn;
    private Action<string, string> onReward;
    private Action onError;

    /// <summary>
    /// Asks for a reward video and waits for the native side's answer (RewardAdCheck): a reward
    /// calls onReward(adsId, ritId); a failure, a close without reward, or the waiting view timing
    /// out before the ad shows calls onError. Until then btn takes no taps and further calls are
    /// ignored; after a reward the caller gives btn its taps back.
    /// </summary>
    public void ShowRewardAd(AdsEnum ads, GameObject btn, Action<string, string> onReward, Action onError)
    {
        if (waiting)
        {
            return;
        }
        waiting = true;
        rewardBtn = btn;
        this.onReward = onReward;
        this.onError = onError;
        SetBtnTouch(false);

        Singleton<MessageCenter>.Instance.AddEventListener(eGameLogicEventType.RewardAdCheck, OnRewardAdCheck);
        // WaitingPanel calls closeBack when its time is up and no ad has shown.
        WaitingPanel.closeBack = () => Finish(null, null);
        UNITY2SDK.instance.OnShowWait(10f, ShowWaitingLocation.PlayAd);

        // The ad slot goes along as the extra data, named like AdModel.AdsPos.
        string userId = Singleton<LoginModel>.Instance.UserId;
        if (AdsPlatform == 1)
        {
            UNITY2SDK.instance.LoadTpRewardVideo(userId, "", ads.ToString());
        }
        else
        {
            UNITY2SDK.instance.LoadGmRewardVideo(userId, "", ads.ToString());
        }
    }

    private void OnRewardAdCheck(object data)
    {
        EventAds ev = (EventAds)data;
        if (ev.OnShow)
        {
            UNITY2SDK.instance.OnHideWait();
        }
        else if (ev.OnReward)
        {
            Finish(ev.AdsId, ev.RitId);
        }
        else if (ev.OnError || ev.OnClose)
        {
            Finish(null, null);
        }
    }

    /// <summary>Ends the wait: a reward when adsId is set, otherwise an error.</summary>
    private void Finish(string adsId, string ritId)
    {
        Singleton<MessageCenter>.Instance.RemoveEventListener(eGameLogicEventType.RewardAdCheck, OnRewardAdCheck);
        WaitingPanel.closeBack = null;
        UNITY2SDK.instance.OnCloseWait();
        waiting = false;
        Action<string, string> reward = onReward;
        Action error = onError;
        onReward = null;
        onError = null;
        if (adsId != null)
        {
            reward?.Invoke(adsId, ritId);
        }
        else
        {
            SetBtnTouch(true);
            error?.Invoke();
        }
    }

    private void SetBtnTouch(bool on)
    {
        Image image = rewardBtn == null ? null : rewardBtn.GetComponent<Image>();
        if (image != null)
        {
            image.raycastTarget = on;
        }
    }
}
