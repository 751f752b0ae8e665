// Stand-in for Unity's player loop: frames (real time or stepped), messages, coroutines, posted actions, scenes.
using System;
using System.Collections;
using System.Collections.Concurrent;
using System.Collections.Generic;
using System.Diagnostics;
using System.Reflection;
using System.Threading;

namespace UnityEngine
{
    /// <summary>
    /// Drives the stand-in engine. Frame order: posted actions and await continuations, scene loads,
    /// fixed steps (50/s: WaitForFixedUpdate), Start, Update, Frame, coroutines, end of frame, Destroy.
    /// Script code always runs with a SynchronizationContext that posts back to the loop.
    /// </summary>
    public static class EngineLoop
    {
        internal static readonly List<GameObject> objects = new List<GameObject>();
        internal static readonly List<MonoBehaviour> behaviours = new List<MonoBehaviour>();
        internal static readonly List<Object> destroyQueue = new List<Object>();
        static readonly List<MonoBehaviour> pendingStart = new List<MonoBehaviour>();
        static readonly List<Coroutine> routines = new List<Coroutine>();
        static readonly ConcurrentQueue<Action> posted = new ConcurrentQueue<Action>();
        static readonly Dictionary<string, Action> scenes = new Dictionary<string, Action>();
        static readonly List<(AsyncOperation op, string name, int frame)> loads = new List<(AsyncOperation, string, int)>();
        static readonly ConcurrentDictionary<(Type, string, int), MethodInfo> methods = new ConcurrentDictionary<(Type, string, int), MethodInfo>();
        static readonly LoopContext context = new LoopContext();
        static int frame;
        static double fixedTime;
        internal static string activeScene = "Start";

        public static bool QuitRequested { get; internal set; }

        /// <summary>Raised once per frame after Update (plug-ins tick from it).</summary>
        public static event Action Frame;

        /// <summary>Runs on the loop at the next frame; callable from any thread.</summary>
        public static void Post(Action action) => posted.Enqueue(action);

        /// <summary>Builder used by SceneManager.LoadSceneAsync(name); unregistered names load empty.</summary>
        public static void RegisterScene(string name, Action build) => scenes[name] = build;

        /// <summary>One frame of deltaTime seconds (game and real time both advance by it).</summary>
        public static void Step(float deltaTime)
        {
            var prev = Enter();
            try
            {
                frame++;
                // The whole step becomes Time.deltaTime however large it is, while Unity clamps
                // deltaTime to Time.maximumDeltaTime.
                Time.deltaTime = deltaTime;
                Time.t += deltaTime;
                // Real time advances by the step as well, so under RunUntil it follows game time
                // instead of the wall clock, unlike Unity's realtimeSinceStartup.
                Time.rt += deltaTime;
                for (int n = posted.Count; n > 0 && posted.TryDequeue(out var a); n--) Call(a);
                foreach (var l in loads.ToArray())
                {
                    if (l.frame >= frame) continue;
                    l.op.progress = 0.9f;
                    if (!l.op.allowSceneActivation) continue;
                    loads.Remove(l);
                    LoadScene(l.name);
                    l.op.progress = 1;
                    l.op.isDone = true;
                }
                // The fixed step is always 0.02 s and only resumes coroutines waiting on
                // WaitForFixedUpdate; Unity uses Time.fixedDeltaTime and also sends FixedUpdate,
                // which no script receives here.
                for (fixedTime += deltaTime; fixedTime >= 0.02 - 1e-6; fixedTime -= 0.02) Pump(2);
                while (pendingStart.Count > 0)
                {
                    var starts = pendingStart.ToArray();
                    pendingStart.Clear();
                    foreach (var mb in starts)
                        if (mb.live && !mb.started) { mb.started = true; Send(mb, "Start"); }
                }
                foreach (var mb in behaviours.ToArray())
                    if (mb.live && mb.started) Send(mb, "Update");
                // No LateUpdate message is sent, whereas Unity sends it to scripts after every
                // Update.
                if (Frame != null) Call(Frame);
                Pump(0);
                Pump(1);
                while (destroyQueue.Count > 0)
                {
                    var o = destroyQueue[0];
                    destroyQueue.RemoveAt(0);
                    Kill(o);
                }
            }
            finally { SynchronizationContext.SetSynchronizationContext(prev); }
        }

        /// <summary>Real-time frames (about 60/s) until Application.Quit or maxSeconds; OnApplicationQuit is sent when Quit ends it.</summary>
        public static void Run(double maxSeconds = double.PositiveInfinity)
        {
            var prev = Enter();
            var clock = Stopwatch.StartNew();
            double last = 0;
            while (!QuitRequested && clock.Elapsed.TotalSeconds < maxSeconds)
            {
                double now = clock.Elapsed.TotalSeconds;
                Step((float)(now - last));
                last = now;
                int wait = (int)((now + 1.0 / 60 - clock.Elapsed.TotalSeconds) * 1000);
                if (wait > 0) Thread.Sleep(wait);
            }
            if (QuitRequested) SendAll("OnApplicationQuit");
            SynchronizationContext.SetSynchronizationContext(prev);
        }

        /// <summary>Steps frames of deltaTime game seconds (1 ms pause between them) until done() or the real-time timeout.</summary>
        public static bool RunUntil(Func<bool> done, float deltaTime = 0.02f, double timeoutSeconds = 10)
        {
            var clock = Stopwatch.StartNew();
            while (!done())
            {
                if (clock.Elapsed.TotalSeconds > timeoutSeconds) return false;
                Step(deltaTime);
                Thread.Sleep(1);
            }
            return true;
        }

        /// <summary>Sends OnApplicationPause(paused) to every script, as when the app goes to/returns from the background.</summary>
        public static void SendPause(bool paused) => SendAll("OnApplicationPause", paused);

        /// <summary>For tests: destroys every object (DontDestroyOnLoad too), drops coroutines and posted actions, Time to 0, quit flag cleared.</summary>
        public static void Reset()
        {
            var prev = Enter();
            try
            {
                foreach (var go in objects.ToArray()) if (go.m_Transform.m_Parent is null) Kill(go);
                objects.Clear(); behaviours.Clear(); destroyQueue.Clear(); pendingStart.Clear(); routines.Clear(); loads.Clear();
                posted.Clear();
                frame = 0; fixedTime = 0; Time.t = Time.rt = 0; Time.deltaTime = 0;
                QuitRequested = false;
                activeScene = "Start";
            }
            finally { SynchronizationContext.SetSynchronizationContext(prev); }
        }

        internal static AsyncOperation LoadSceneAsync(string name)
        {
            var op = new AsyncOperation();
            loads.Add((op, name, frame));
            return op;
        }

        static void LoadScene(string name)
        {
            foreach (var go in objects.ToArray())
                if (go.m_Transform.m_Parent is null && !go.ddol) Kill(go);
            activeScene = name;
            Debug.Log("[engine] scene " + name + " loaded");
            if (scenes.TryGetValue(name, out var build)) Call(build);
        }

        // ---- lifecycle ----

        internal static void Refresh(GameObject go)
        {
            foreach (var c in go.components.ToArray()) Refresh(c);
            foreach (var ch in go.m_Transform.children.ToArray()) Refresh(ch.m_Go);
        }

        // Awake on first activation, OnEnable/OnDisable when its enabled-in-active-hierarchy state changes.
        internal static void Refresh(Component c)
        {
            if (c is not MonoBehaviour mb || mb.destroyed) return;
            bool on = mb.m_Go.activeInHierarchy;
            if (on && !mb.awoken) { mb.awoken = true; Send(mb, "Awake"); }
            bool live = mb.enabled && mb.m_Go.activeInHierarchy; // Awake may have deactivated it
            if (live != mb.live)
            {
                mb.live = live;
                if (live && !mb.started) pendingStart.Add(mb);
                Send(mb, live ? "OnEnable" : "OnDisable");
            }
            if (!mb.m_Go.activeInHierarchy) StopAll(mb);
        }

        static void Kill(Object o)
        {
            if (o.destroyed) return;
            if (o is GameObject go)
            {
                foreach (var c in go.components.ToArray()) Kill(c);
                foreach (var ch in go.m_Transform.children.ToArray()) Kill(ch.m_Go);
                go.m_Transform.m_Parent?.children.Remove(go.m_Transform);
                objects.Remove(go);
            }
            else if (o is Component c)
            {
                if (c is MonoBehaviour mb)
                {
                    if (mb.live) { mb.live = false; Send(mb, "OnDisable"); }
                    if (mb.awoken) Send(mb, "OnDestroy");
                    StopAll(mb);
                    behaviours.Remove(mb);
                }
                if (c is not Transform) c.m_Go.components.Remove(c);
            }
            o.destroyed = true;
        }

        static void SendAll(string message, params object[] args)
        {
            var prev = Enter();
            foreach (var mb in behaviours.ToArray()) if (mb.m_Go.activeInHierarchy) Send(mb, message, args);
            SynchronizationContext.SetSynchronizationContext(prev);
        }

        /// <summary>Calls the named message (any access, matching parameter count) if the script has it.</summary>
        internal static bool Send(Component c, string name, params object[] args)
        {
            var m = methods.GetOrAdd((c.GetType(), name, args.Length), k =>
            {
                for (var t = k.Item1; t != null && t != typeof(Object); t = t.BaseType)
                    foreach (var mi in t.GetMethods(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                        if (mi.Name == k.Item2 && mi.GetParameters().Length == k.Item3) return mi;
                return null;
            });
            if (m == null) return false;
            var prev = Enter();
            try
            {
                // Any message that returns an IEnumerator is started as a coroutine, while Unity
                // does this only for some, such as Start, and not for Update or Awake.
                if (m.Invoke(c, args) is IEnumerator e && c is MonoBehaviour mb) StartCoroutine(mb, e);
            }
            catch (TargetInvocationException e) { LogException(e.InnerException); }
            catch (Exception e) { LogException(e); }
            finally { SynchronizationContext.SetSynchronizationContext(prev); }
            return true;
        }

        /// <summary>Runs script code on the loop's context; exceptions are logged.</summary>
        internal static void Call(Action a)
        {
            var prev = Enter();
            try { a(); } catch (Exception e) { LogException(e); }
            finally { SynchronizationContext.SetSynchronizationContext(prev); }
        }

        internal static void LogException(Exception e) => Debug.LogError(e.ToString());

        static SynchronizationContext Enter()
        {
            var prev = SynchronizationContext.Current;
            if (prev != context) SynchronizationContext.SetSynchronizationContext(context);
            return prev;
        }

        sealed class LoopContext : SynchronizationContext
        {
            public override void Post(SendOrPostCallback d, object state) => posted.Enqueue(() => d(state));
            public override SynchronizationContext CreateCopy() => this;
        }

        // ---- coroutines ----

        internal static Coroutine StartCoroutine(MonoBehaviour owner, IEnumerator routine)
        {
            if (routine == null) throw new NullReferenceException("routine is null");
            if (!owner.m_Go.activeInHierarchy)
            {
                Debug.LogError("Coroutine couldn't be started because the the game object '" + owner.name + "' is inactive!");
                return null;
            }
            var c = new Coroutine { owner = owner };
            c.stack.Push(routine);
            routines.Add(c);
            Advance(c);
            return c;
        }

        internal static void StopAll(MonoBehaviour owner)
        {
            foreach (var c in routines) if (c.owner == (object)owner) c.stopped = true;
        }

        // Runs the coroutine until it waits on something (nested IEnumerators run inline).
        static void Advance(Coroutine c)
        {
            var prev = Enter();
            try
            {
                while (!c.stopped)
                {
                    var e = c.stack.Peek();
                    if (!e.MoveNext())
                    {
                        c.stack.Pop();
                        if (c.stack.Count == 0) { c.done = true; return; }
                        continue;
                    }
                    object y = e.Current;
                    if (y is IEnumerator inner) { c.stack.Push(inner); continue; }
                    int f = frame;
                    c.phase = 0;
                    switch (y)
                    {
                        case WaitForSeconds w: double end = Time.t + w.seconds; c.ready = () => frame > f && Time.t >= end - 1e-6; break;
                        case WaitUntil w: c.ready = w.predicate; break;
                        case Coroutine o: c.ready = () => o.done; break;
                        case AsyncOperation op: c.ready = () => op.isDone; break;
                        case WaitForEndOfFrame: c.phase = 1; c.ready = () => true; break;
                        case WaitForFixedUpdate: c.phase = 2; c.ready = () => true; break;
                        default: c.ready = () => frame > f; break;
                    }
                    return;
                }
            }
            catch (Exception ex) { c.stopped = true; LogException(ex); }
            finally { SynchronizationContext.SetSynchronizationContext(prev); }
        }

        static void Pump(int phase)
        {
            foreach (var c in routines.ToArray())
            {
                if (c.stopped || c.done || c.phase != phase) continue;
                bool go;
                try { go = c.ready(); } catch (Exception e) { c.stopped = true; LogException(e); continue; }
                if (go) Advance(c);
            }
            routines.RemoveAll(c => c.stopped || c.done);
        }
    }
}
