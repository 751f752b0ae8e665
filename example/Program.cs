// The host's part of the game (what Unity's player and the Start scene give the scripts): builds the
// Start scene's objects and runs the player loop until Application.Quit or `--seconds N`.
using System.Globalization;
using UnityEngine;
using UnityEngine.SceneManagement;
using UnityEngine.UI;

public static class StartScene
{
    /// <summary>The Start scene: a Canvas with its scaler and a Text, the HallController and the net-message pump.</summary>
    public static void Build()
    {
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();
        canvas.AddComponent<CanvasScaler>();
        new GameObject("Text").AddComponent<Text>().transform.SetParent(canvas.transform, false);

        // Inactive while the serialized field is set, so Awake sees it as Unity's loader would.
        GameObject hall = new GameObject("HallController");
        hall.SetActive(false);
        hall.AddComponent<HallController>().AudioSourcePrefab = new GameObject("AudioSource");
        hall.AddComponent<ProcNetMessageData_MainThread>();
        hall.SetActive(true);
    }

    public static void Main(string[] args)
    {
        double seconds = double.PositiveInfinity;
        int i = System.Array.IndexOf(args, "--seconds");
        if (i >= 0 && i + 1 < args.Length)
            seconds = double.Parse(args[i + 1], CultureInfo.InvariantCulture);
        EngineLoop.RegisterScene("Start", Build);
        SceneManager.LoadSceneAsync("Start");
        EngineLoop.Run(seconds);
    }
}
