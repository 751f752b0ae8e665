/*
 * Creates one shared waiting object from a prefab and toggles it with static calls; initPrefab
 * must have finished loading before ShowWaitingView uses go.
 */
using UnityEngine;

public class WaitingView
{

    private static GameObject waitingPrefab;

    public static void initPrefab()
    {
        DelayedTask.Instance.StartCoroutine(Singleton<ResourceManager>.Instance.GetUIFxPrefabNewDontDestroy("WaitingView", (prefab) =>
        {
            waitingPrefab = prefab;
            go = GameObject.Instantiate(waitingPrefab, Game.GetRootCanvas());
            go.transform.localPosition = new Vector3(0, 0, 0);
            go.SetActive(false);
        }, MG004.Lib.DataLocation.Lobby));

    }

    private static GameObject go;

    public static void ShowWaitingView()
    {
        // Moving it to last sibling draws it above its siblings.
        go.transform.SetAsLastSibling();

        go.SetActive(true);
    }

    public static void HideWaitingView()
    {
        // Does nothing while go is still unset.
        go?.SetActive(false);
    }



}
