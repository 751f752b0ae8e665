/*
 * A timed popup that offers one more catch on a building's crop in exchange for a rewarded ad, or
 * for a free ad skip when any remain. Open fills the crop icon and starts two coroutines: one
 * counts down the label and closes the panel when it runs out, the other shrinks the bar. Pressing
 * the button stops both while the ad plays. A failed ad restarts them from full. A rewarded ad
 * sends the catch request, resumes play and closes the popup.
 */
using System.Collections;
using System.Collections.Generic;
using DG.Tweening;
using Lib;
using MG004;
using UnityEngine;
using UnityEngine.UI;

public class AddCatchTimesPanel : BasePanel
{
    public XHImage Icon;
    public GameObject Btn;
    public RectTransform Value;
    public XHText TimeTxt;
    public GameObject CloseBtn;
    public XHText FreeAdsTimes;
    public XHImage AdsIcon;
    public XHText AdsBtnTxt;


    private int BuildID;
    /// <summary>
    /// Seconds of the countdown; also sets how fast ValueAni shrinks the bar, so both end together.
    /// </summary>
    private float CutDownTime = 10;
    /// <summary>
    /// Inside this class the simple name Time means this field, so Unity's Time class would need
    /// its full name here.
    /// </summary>
    private float Time;
    /// <summary>
    /// Coroutine handles stay null while not running; every stop path also resets them to null so a
    /// later stop is harmless.
    /// </summary>
    private Coroutine CutDownCor = null;
    private float vale;
    private float ValueChange;
    private Coroutine ValueAniCor = null;

    protected void Start()
    {
        EventTriggerListener.Get(CloseBtn).onClick = ClosePanel;
        EventTriggerListener.Get(Btn).onClick = PlayAds;
    }


    /// <summary>
    /// Stops both timers first so CutDown cannot reach ClosePanel while the ad is on screen.
    /// </summary>
    private void PlayAds(GameObject go)
    {
        if (CutDownCor != null)
        {
            StopCoroutine(CutDownCor);
            CutDownCor = null;
        }
        if (ValueAniCor != null)
        {
            StopCoroutine(ValueAniCor);
            ValueAniCor = null;
        }
        AdController.Instance.ShowRewardAd(AdsEnum.Arrest, Btn, PlayAdsArrest,PlayAdsError);
    }
    /// <summary>
    /// CutDown and ValueAni reset their own counters, so after a failed ad the player gets a fresh
    /// full countdown.
    /// </summary>
    private void PlayAdsError()
    {
        CutDownCor = StartCoroutine(CutDown());
        ValueAniCor = StartCoroutine(ValueAni());
    }
    /// <summary>
    /// The catch request is not awaited: the panel closes right away, and SuccessCallBack runs
    /// later on the closed panel.
    /// </summary>
    private void PlayAdsArrest(string ads, string realId)
    {
        HappyLandNet.Instance.AddCatchTimes(BuildID, ads, realId, SuccessCallBack);
        HappyLandModel.Instance.MaxResumTimes--;
        DOTween.Kill("Ani");
        if (CutDownCor != null)
        {
            StopCoroutine(CutDownCor);
            CutDownCor = null;
        }
        if (ValueAniCor != null)
        {
            StopCoroutine(ValueAniCor);
            ValueAniCor = null;
        }
        HappyLandControl.Instance.ResumeComeBack();
        UNITY2SDK.instance.HideGmBanner();
        UIManager.GetInstance.CloseWin(this);
    }

    private void SuccessCallBack(bool obj)
    {
        // Both operands are always evaluated with &, which gives the same result as && for bools.
        // A free skip is only spent when the server reported success.
        if (ChangeSceneModel.Instance.FreeAdsTimes > 0 & obj)
        {
            ChangeSceneModel.Instance.FreeAdsTimes--;
        }
        Btn.GetComponent<XHImage>().raycastTarget = true;
    }

    /// <summary>
    /// Called both by the close button and with null by CutDown when time runs out.
    /// </summary>
    void ClosePanel(GameObject go)
    {
        DOTween.Kill("Ani");
        if (CutDownCor != null)
        {
            StopCoroutine(CutDownCor);
            CutDownCor = null;
        }
        if (ValueAniCor != null)
        {
            StopCoroutine(ValueAniCor);
            ValueAniCor = null;
        }
        HappyLandControl.Instance.CloseCapturePanel();

        UNITY2SDK.instance.HideGmBanner();

        UIManager.GetInstance.CloseWin(this);
    }

    public void Open(int buildID)
    {
        UNITY2SDK.instance.LoadGmBanner("");
        SetFreeNum();

        BuildID = buildID;
        Value.localScale = new Vector2(1, 1);
        // Builds the sprite name from the building's crop value, so a value of 7 gives "p_7".
        string str = "p_" + LandDataModel.Instance.CropUniqueDic[buildID];
        StartCoroutine(AtlasManager.Instance.GetSprite("CropBigIcon", str, (icon) => {
            Icon.sprite = icon;
            Icon.SetNativeSize();
        } ));

        CutDownCor = StartCoroutine(CutDown());
        ValueAniCor = StartCoroutine(ValueAni());
    }

    /// <summary>
    /// Runs eleven 0.9 s waits, from Time 10 down past 0, so the panel closes about 9.9 s after it
    /// starts.
    /// </summary>
    IEnumerator CutDown()
    {
        Time = CutDownTime;
        TimeTxt.SetText(CutDownTime + "s");
        while (Time >= 0)
        {
            yield return new WaitForSeconds(0.9f);
            Time--;
            TimeTxt.SetText(Time + "s");
        }
        ClosePanel(null);
    }

    IEnumerator ValueAni()
    {
        vale = 1;
        // Each step is 1/(10*50) = 0.002, so at Unity's default 0.02 s fixed step the bar empties
        // in 500 steps, about 10 s.
        ValueChange = 1f / (CutDownTime * 50);
        while (vale > 0)
        {
            yield return new WaitForFixedUpdate();
            vale -= ValueChange;
            // Clamped so the last step cannot give a negative width.
            vale = vale <= 0 ? 0 : vale;
            Value.sizeDelta = new Vector2(400 * vale, 62);
        }
    }

    void SetFreeNum()
    {
        int freeAdsTime = ChangeSceneModel.Instance.FreeAdsTimes;
        FreeAdsTimes.gameObject.SetActive(freeAdsTime > 0);
        // With free skips left, the ad icon is hidden and the label moves from x 44 to the centre.
        if (freeAdsTime > 0)
        {
            AdsBtnTxt.SetText("免广告再抓一次");
            AdsIcon.gameObject.SetActive(false);
            AdsBtnTxt.transform.localPosition = new Vector2(0, 4);
            FreeAdsTimes.SetText(ChangeSceneModel.Instance.GetFreeAdsSceneName() + "：今日还可以跳过" + freeAdsTime.ToString() + "个广告！");
        }
        else
        {
            AdsBtnTxt.SetText("看广告再抓一次");
            AdsIcon.gameObject.SetActive(true);
            AdsBtnTxt.transform.localPosition = new Vector2(44, 4);
        }
    }
}
