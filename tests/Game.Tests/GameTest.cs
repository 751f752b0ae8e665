using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Runtime.CompilerServices;
using GameServer;
using MG004;
using MG004.Lib;
using UnityEngine;
using UnityEngine.SceneManagement;
using Xunit;

// The engine stand-in and the game's statics are process-wide: tests run one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Base of the jobs' tests: each test gets a fresh game process (engine objects, singletons and statics reset),
/// a fresh persistent folder and its own game server stand-in on a loopback port, with the settings pointing at it.
/// </summary>
public abstract class GameTest : IDisposable
{
    protected readonly ServerHost Server;
    protected readonly string Persistent;
    TextWriter stdout, stderr;

    protected GameTest(string resourceRoot = null)
    {
        Persistent = Directory.CreateTempSubdirectory("game-test-").FullName;
        Server = ServerHost.StartAsync(0, resourceRoot).GetAwaiter().GetResult();
        string host = Server.BaseUrl;
        Environment.SetEnvironmentVariable("UNITY_PERSISTENT_DATA_PATH", Persistent);
        Environment.SetEnvironmentVariable("GAME_HOST", host);
        Environment.SetEnvironmentVariable("GAME_APP_VERSION", null);
        Environment.SetEnvironmentVariable("UNITY_URL_MAP", string.Join(";",
            new[] { "https://assets.example", "https://enapi.game-api.example", "https://enapi2.game-api.example", "http://api.example", "http://api2.example", "https://static.example" }
            .Select(from => from + "=" + host)));
        EngineLoop.Reset();
        ResetStatics();
    }

    /// <summary>Loads the Start scene as the host does (example/), which boots the game.</summary>
    protected static void BootStartScene()
    {
        EngineLoop.RegisterScene("Start", StartScene.Build);
        SceneManager.LoadSceneAsync("Start");
    }

    /// <summary>Boots (BootStartScene) until the login panel is on top.</summary>
    protected static void BootToLogin()
    {
        BootStartScene();
        RunUntil(() => UIManager.GetInstance.getTopPanelType() == UIPanelTypeEnum.LoginPanel);
    }

    /// <summary>Pushes a panel through UIManager (its bundle loaded) and returns it once on top and started.</summary>
    protected static T Push<T>(UIPanelTypeEnum type) where T : BasePanel
    {
        BasePanel panel = null;
        EngineLoop.Post(() => DelayedTask.Instance.StartCoroutine(UIManager.GetInstance.PushPanel(type, DataLocation.Lobby, p => panel = p)));
        RunUntil(() => panel != null);
        EngineLoop.Step(0.02f);
        return (T)panel;
    }

    /// <summary>From now to the test's end, the console (Debug.Log and LogError) goes to the returned writer.</summary>
    protected StringWriter CaptureLog()
    {
        (stdout, stderr) = (Console.Out, Console.Error);
        var log = new StringWriter();
        Console.SetOut(TextWriter.Synchronized(log));
        Console.SetError(Console.Out);
        return log;
    }

    /// <summary>Steps the loop (50 frames a game second) until done, or fails after timeoutSeconds of real time.</summary>
    protected static void RunUntil(Func<bool> done, double timeoutSeconds = 20) =>
        Assert.True(EngineLoop.RunUntil(done, 0.02f, timeoutSeconds), "timed out");

    /// <summary>Steps the loop for the given game seconds.</summary>
    protected static void RunFor(float seconds)
    {
        for (float t = 0; t < seconds; t += 0.02f) EngineLoop.Step(0.02f);
    }

    /// <summary>Whether a tip (TipsView) with this text is on the root canvas.</summary>
    protected static bool TipShown(string text)
    {
        foreach (Transform t in GameObject.Find("Canvas").transform)
            if (t.name == "TipsView(Clone)" && t.GetComponent<UnityEngine.UI.Text>().text == text) return true;
        return false;
    }

    public virtual void Dispose()
    {
        if (stdout != null) { Console.SetOut(stdout); Console.SetError(stderr); }
        EngineLoop.Reset();
        Server.StopAsync().GetAwaiter().GetResult();
        try { Directory.Delete(Persistent, true); } catch (IOException) { }
    }

    /// <summary>Puts every static of the game's own code back as a new process would have it.</summary>
    protected static void ResetStatics()
    {
        Assembly game = typeof(ManagerRoot).Assembly;
        foreach (Type t in game.GetTypes())
        {
            if (t.Namespace == "Msg" || t.IsDefined(typeof(CompilerGeneratedAttribute)) || t.DeclaringType?.IsDefined(typeof(CompilerGeneratedAttribute)) == true)
                continue;
            if (!t.IsGenericTypeDefinition && t.GetConstructor(Type.EmptyTypes) != null && !t.IsAbstract)
            {
                try { typeof(Singleton<>).MakeGenericType(t).GetField("instance", BindingFlags.NonPublic | BindingFlags.Static).SetValue(null, null); }
                catch (ArgumentException) { }
            }
            if (t.IsGenericTypeDefinition) continue;
            foreach (FieldInfo f in t.GetFields(BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                if (!f.IsLiteral && !f.IsInitOnly) f.SetValue(null, f.FieldType.IsValueType ? Activator.CreateInstance(f.FieldType) : null);
            // Reflection's Invoke of a type initializer that has run is a no-op, so its code is called directly.
            if (t.TypeInitializer != null)
                unsafe { ((delegate*<void>)t.TypeInitializer.MethodHandle.GetFunctionPointer())(); }
        }
    }
}
