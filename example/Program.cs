// The host's part of the game (what Unity's player and the Start scene give the scripts): builds the
// Start and MainGameMap scenes' objects and runs the player loop until Application.Quit or `--seconds N`.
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

    /// <summary>The MainGameMap scene: a Canvas with its scaler, and under it the MainUIPanel with its explore Bird.</summary>
    public static void BuildMainGameMap()
    {
        GameObject canvas = new GameObject("Canvas");
        canvas.AddComponent<Canvas>();
        canvas.AddComponent<CanvasScaler>();
        GameObject main = new GameObject("MainUIPanel"), bird = new GameObject("Bird");
        main.transform.SetParent(canvas.transform, false);
        bird.AddComponent<Image>().transform.SetParent(main.transform, false);
        bird.SetActive(false); // hidden until it flies in (MainUIPanel.StartFly)
        // Inactive while the serialized field is set, so Awake sees it.
        main.SetActive(false);
        main.AddComponent<MainUIPanel>().Bird = bird;
        main.SetActive(true);
    }

    public static void Main(string[] args)
    {
        double seconds = double.PositiveInfinity;
        int i = System.Array.IndexOf(args, "--seconds");
        if (i >= 0 && i + 1 < args.Length)
            seconds = double.Parse(args[i + 1], CultureInfo.InvariantCulture);
        // `--tap <object path>` (repeatable): the player's taps, each delivered once that object is shown.
        var taps = new System.Collections.Generic.Queue<string>();
        for (int t = 0; t + 1 < args.Length; t++)
            if (args[t] == "--tap") taps.Enqueue(args[t + 1]);
        EngineLoop.Frame += () =>
        {
            GameObject target = taps.Count > 0 ? GameObject.Find(taps.Peek()) : null;
            if (target != null && target.activeInHierarchy && UnityEngine.EventSystems.ExecuteEvents.Click(target))
                Debug.Log("[host] tapped " + taps.Dequeue());
        };
        EngineLoop.RegisterScene("Start", Build);
        EngineLoop.RegisterScene("MainGameMap", BuildMainGameMap);
        SceneManager.LoadSceneAsync("Start");
        EngineLoop.Run(seconds);
    }
}
