using PRIDENO.Lib;
using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Short text tips: each is logged and shown on the root canvas for a few seconds.
/// </summary>
public static class TipsView
{
    private const float ShowSeconds = 2f;
    private static GameObject tipsPrefab;

    /// <summary>
    /// Builds the tip template (an inactive object with a Text), kept across scene loads;
    /// ManagerRoot.Init calls this on every Start scene, so it is built only once.
    /// </summary>
    public static void initPrefab()
    {
        if (tipsPrefab != null)
        {
            return;
        }
        tipsPrefab = new GameObject();
        tipsPrefab.name = "TipsView";
        tipsPrefab.AddComponent<Text>();
        tipsPrefab.SetActive(false);
        GameObject.DontDestroyOnLoad(tipsPrefab);
    }

    public static void ShowText(string text)
    {
        XHLog.Log("TipsView: " + text);
        initPrefab();
        GameObject go = GameObject.Instantiate(tipsPrefab, Game.GetRootCanvas());
        go.GetComponent<Text>().text = text;
        // Drawn above the panels already on the canvas.
        go.transform.SetAsLastSibling();
        go.SetActive(true);
        if (DelayedTask.Instance != null)
        {
            DelayedTask.Instance.AddDelayedTask(() => GameObject.Destroy(go), ShowSeconds);
        }
    }
}
