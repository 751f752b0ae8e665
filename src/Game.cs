using UnityEngine;
using UnityEngine.UI;

/// <summary>
/// Objects of the Start scene that the UI code shares.
/// </summary>
public static class Game
{
    /// <summary>
    /// Prefab of the object UI sounds play on; set by the first HallController and kept.
    /// </summary>
    public static GameObject AudioSourcePrefab;

    private static GameObject rootCanvas;

    /// <summary>
    /// The Start scene's object named "Canvas", parent of panels, tips and waiting views. It is
    /// looked up again once a scene load has destroyed the one found before.
    /// </summary>
    public static Transform GetRootCanvas()
    {
        if (rootCanvas == null)
        {
            rootCanvas = GameObject.Find("Canvas");
        }
        return rootCanvas == null ? null : rootCanvas.transform;
    }

    public static CanvasScaler GetRootCanvasScaler()
    {
        return GetRootCanvas().GetComponent<CanvasScaler>();
    }
}
