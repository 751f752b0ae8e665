/*
 * A singleton waiting overlay that is shown, hidden or auto-closed through static calls. Show
 * records the calling context and timeout, then either loads the prefab asynchronously or
 * reactivates the existing instance. Each activation runs OnEnable, which starts a timer
 * coroutine. When the timer ends, it closes the panel, and in the ad context it may cancel the
 * reward ad and notify closeBack.
 */
using System;
using System.Collections;
using UnityEngine;

public class WaitingPanel : MonoBehaviour {
    /// <summary>
    /// Zero or a negative value means the 10 second default in OnEnable, so Show(0) waits 10 s and
    /// Show(3) waits 3 s.
    /// </summary>
    private static float autoCloseTime = 0;
    public static WaitingPanel instance = null;
    public static Action closeBack = null;

    private void OnEnable() {
        // Deactivating the GameObject stops its coroutines, so an early Close cancels this timer
        // and each re-show starts a fresh one.
        StartCoroutine(autoClose(autoCloseTime <= 0 ? 10.0f : autoCloseTime));
    }

    public static void Close() {
        if (instance != null) {
            instance.gameObject.SetActive(false);
        }
    }

    public static void Hide() {
        if (instance != null) {
            instance.gameObject.SetActive(false);
        }
    }

    IEnumerator autoClose(float time) {
        yield return new WaitForSeconds(time);
        if (waitingLocation==ShowWaitingLocation.Login) {
            Close();
        }else if(waitingLocation == ShowWaitingLocation.Pay) {
            Close();
        }else if(waitingLocation == ShowWaitingLocation.PlayAd) {
            Hide();
            // The ad load is cancelled and closeBack is fired only when no ad is showing by the
            // time the timeout ends.
            if(!Singleton<AdModel>.Instance.GetAdShowState) {
                Debug.Log("Tp And Gm Ad Showing Cancel");
                UNITY2SDK.instance.CancelLoadRewardAd();
                closeBack?.Invoke();
            }
        }
    }

    public static void Show(float autoCloseTime=0,ShowWaitingLocation showWaitingLocation= ShowWaitingLocation.Login) {
            waitingLocation = showWaitingLocation;
            WaitingPanel.autoCloseTime = autoCloseTime;
            if (instance == null)
            {
                // The loaded panel is left inactive, so it appears only on a later Show once
                // instance is set.
                Singleton<AssetLoader>.Instance.LoadAsync(assetPath, LoadWaitingPanelFinish);
            }
            else
            {
                instance.gameObject.SetActive(true);
                // Re-applied on each show so the overlay sorts above other canvases.
                instance.gameObject.GetComponent<Canvas>().sortingOrder = 32766;
            }
        }

        static void LoadWaitingPanelFinish(UnityEngine.Object o) {
            GameObject obj = Instantiate(o, Game.GetRootCanvas()) as GameObject;
            obj.transform.localPosition = Vector3.zero;
            obj.transform.localEulerAngles = Vector3.zero;
            obj.transform.localScale = Vector3.one;
            obj.GetComponent<Canvas>().sortingOrder = 32766;
            obj.gameObject.SetActive(false);
            instance = obj.GetComponent<WaitingPanel>();
        }

    private static ShowWaitingLocation waitingLocation;
    static string assetPath = "Data/Lobby/Panel/Login/WaitingPanel";
}
