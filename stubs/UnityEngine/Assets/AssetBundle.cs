// Stand-in for UnityEngine.AssetBundle (+ its requests and manifest), reading bundles in a plain text format:
//
// A bundle file (e.g. <persistent or streaming>/Android/data/lobby/cfgdata/cfg_data.ab) is UTF-8 text. Its first
// line says what the bundle's one asset is; LoadAsset/LoadAssetAsync answer that asset for any name asked (built
// once per loaded bundle, named as asked):
//   text                       the rest of the file is a TextAsset's text.
//   prefab <Type> <Type> ...   a GameObject with those components, each <Type> a component class name (simple or
//          [<Field>=<N> ...]   full) looked up across the loaded assemblies. Then, for each script component, every
//                              public or [SerializeField] field holding a Unity object that is null is filled: a
//                              GameObject/Transform/Component type gets a new child object named after the field
//                              (the component added to it, and its own fields filled the same way, 3 levels deep),
//                              another concrete object type (Sprite, Material, ...) a blank one named after the field.
//                              Array and List fields get <N> elements (children "<Field>0".."<Field>N-1") when the
//                              line has a <Field>=<N> token, else none. A <Field>:<Type> token adds that component
//                              to the field's child too, and <Field>@<Name> puts the field's child under a child
//                              <Name> of its owner. Example: `prefab WaitingPanel Canvas`.
//   atlas                      one sprite name a line; SpriteAtlas.GetSprite(name) answers a blank Sprite named so for
//                              a listed name, null for others.
//   font | audio               a blank Font | AudioClip.
// The manifest bundle <root>/Android/Android has lines `<bundle>.ab: <dep>.ab <dep>.ab ...` (paths lowercase, as
// AssetLoader asks; any line without ':' is ignored); LoadAsset<AssetBundleManifest>("AssetBundleManifest") reads
// it, GetAllDependencies(name) answers the listed dependencies and theirs.
// LoadFromFile answers null for a missing file; the async loads complete at the next frame.
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;
using UnityEngine.U2D;

namespace UnityEngine
{
    public class AssetBundle : Object
    {
        static readonly Dictionary<string, Type> types = new Dictionary<string, Type>();
        static readonly Dictionary<string, string> childOptions = new Dictionary<string, string>(); // of the prefab being built
        string text;
        Object asset;

        public bool isStreamedSceneAssetBundle => false;

        public static AssetBundle LoadFromFile(string path) =>
            File.Exists(path) ? new AssetBundle { text = File.ReadAllText(path).Replace("\r\n", "\n"), name = Path.GetFileName(path) } : null;

        public static AssetBundleCreateRequest LoadFromFileAsync(string path)
        {
            var req = new AssetBundleCreateRequest();
            var bundle = LoadFromFile(path);
            EngineLoop.Post(() => { req.assetBundle = bundle; req.progress = 1; req.isDone = true; });
            return req;
        }

        public T LoadAsset<T>(string name) where T : Object => Load(name, typeof(T)) as T;

        public AssetBundleRequest LoadAssetAsync(string name)
        {
            var req = new AssetBundleRequest();
            var a = Load(name, typeof(Object));
            EngineLoop.Post(() => { req.asset = a; req.progress = 1; req.isDone = true; });
            return req;
        }

        /// <summary>With true the loaded asset is destroyed too (its clones stay).</summary>
        public void Unload(bool unloadAllLoadedObjects)
        {
            if (unloadAllLoadedObjects && asset != null) Destroy(asset);
        }

        Object Load(string name, Type type)
        {
            if (asset is not null) return asset;
            int nl = text.IndexOf('\n');
            string body = nl < 0 ? "" : text.Substring(nl + 1);
            var head = (nl < 0 ? text : text.Substring(0, nl)).Split(' ', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);
            if (typeof(AssetBundleManifest).IsAssignableFrom(type)) asset = new AssetBundleManifest(text);
            else asset = head.FirstOrDefault() switch
            {
                "text" => new TextAsset(body),
                "prefab" => Prefab(name, head),
                "atlas" => new SpriteAtlas(Lines(body)),
                "font" => new Font(),
                "audio" => new AudioClip(),
                _ => null,
            };
            if (asset is null) Debug.LogError("AssetBundle " + name + ": unknown content '" + head.FirstOrDefault() + "'");
            else asset.name = name;
            return asset;
        }

        internal static string[] Lines(string s) => s.Split('\n', StringSplitOptions.RemoveEmptyEntries | StringSplitOptions.TrimEntries);

        static Object New(Type t) => (Object)Activator.CreateInstance(t, true);

        static GameObject Prefab(string name, string[] head)
        {
            var go = GameObject.CreateAsset(name);
            var counts = head.Skip(1).Where(w => w.Contains('=')).ToDictionary(w => w.Split('=')[0], w => int.Parse(w.Split('=')[1]));
            childOptions.Clear();
            foreach (var w in head.Skip(1).Where(w => w.Contains(':') || w.Contains('@'))) childOptions[w.Split(':', '@')[0]] = w;
            var added = new List<Component>();
            foreach (var w in head.Skip(1).Where(w => w.IndexOfAny(new[] { '=', ':', '@' }) < 0))
            {
                var t = FindType(w) ?? throw new InvalidOperationException("prefab bundle " + name + ": no component type " + w);
                if (!typeof(Transform).IsAssignableFrom(t)) added.Add(go.AddComponent(t));
            }
            foreach (var c in added) Fill(c, counts, 0);
            return go;
        }

        // Null serialized object fields of a script component get blank objects (see the format above).
        static void Fill(Component c, Dictionary<string, int> counts, int depth)
        {
            var engine = typeof(Object).Assembly;
            for (var t = c.GetType(); t.Assembly != engine; t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                {
                    if (f.IsInitOnly || f.IsDefined(typeof(NonSerializedAttribute)) || !f.IsPublic && !f.CustomAttributes.Any(a => a.AttributeType.Name == "SerializeField")) continue;
                    var ft = f.FieldType;
                    bool list = ft.IsGenericType && ft.GetGenericTypeDefinition() == typeof(List<>);
                    var et = ft.IsArray ? ft.GetElementType() : list ? ft.GetGenericArguments()[0] : ft;
                    if (!typeof(Object).IsAssignableFrom(et)) continue;
                    int n = counts.TryGetValue(f.Name, out var k) ? k : 0;
                    if (ft.IsArray)
                    {
                        if (f.GetValue(c) is Array old && old.Length > 0) continue;
                        var arr = Array.CreateInstance(et, n);
                        for (int i = 0; i < n; i++) arr.SetValue(Make(et, f.Name + i, c, counts, depth), i);
                        f.SetValue(c, arr);
                    }
                    else if (list)
                    {
                        var l = (IList)(f.GetValue(c) ?? Activator.CreateInstance(ft));
                        if (l.Count == 0) for (int i = 0; i < n; i++) l.Add(Make(et, f.Name + i, c, counts, depth));
                        f.SetValue(c, l);
                    }
                    else if (f.GetValue(c) is null) f.SetValue(c, Make(et, f.Name, c, counts, depth));
                }
        }

        static object Make(Type t, string name, Component owner, Dictionary<string, int> counts, int depth)
        {
            if (typeof(GameObject) == t || typeof(Component).IsAssignableFrom(t))
            {
                if (t.IsAbstract || depth >= 3) return null;
                var child = GameObject.CreateAsset(name);
                child.transform.SetParent(owner.transform, false);
                if (childOptions.TryGetValue(name, out var opt))
                {
                    var v = opt.Substring(name.Length + 1);
                    if (opt[name.Length] == ':') child.AddComponent(FindType(v));
                    else
                    {
                        Transform group = null;
                        foreach (Transform g in owner.transform) if (g.name == v) group = g;
                        if (group == null) (group = GameObject.CreateAsset(v).transform).SetParent(owner.transform, false);
                        child.transform.SetParent(group, false);
                    }
                }
                if (t == typeof(GameObject)) return child;
                if (typeof(Transform).IsAssignableFrom(t)) return child.transform;
                var comp = child.AddComponent(t);
                Fill(comp, counts, depth + 1);
                return comp;
            }
            if (t.IsAbstract || t == typeof(Object) || t.GetConstructor(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic, Type.EmptyTypes) == null) return null;
            var o = New(t);
            o.name = name;
            return o;
        }

        // Component types by simple or full name across the assemblies that see UnityEngine (a full name wins).
        static Type FindType(string n)
        {
            if (types.TryGetValue(n, out var hit)) return hit;
            foreach (var a in AppDomain.CurrentDomain.GetAssemblies())
            {
                if (a != typeof(Object).Assembly && !a.GetReferencedAssemblies().Any(r => r.Name == "UnityEngine")) continue;
                Type[] ts;
                try { ts = a.GetTypes(); } catch (ReflectionTypeLoadException e) { ts = e.Types.Where(x => x != null).ToArray(); }
                foreach (var t in ts)
                    if (typeof(Component).IsAssignableFrom(t) && (t.FullName == n || t.Name == n && hit == null))
                    {
                        hit = t;
                        if (t.FullName == n) return types[n] = t;
                    }
            }
            return types[n] = hit;
        }
    }

    public class AssetBundleCreateRequest : AsyncOperation
    {
        /// <summary>Null when the file could not be loaded.</summary>
        public AssetBundle assetBundle { get; internal set; }
    }

    public class AssetBundleRequest : AsyncOperation
    {
        public Object asset { get; internal set; }
    }

    public class AssetBundleManifest : Object
    {
        readonly Dictionary<string, string[]> deps = new Dictionary<string, string[]>(StringComparer.OrdinalIgnoreCase);

        internal AssetBundleManifest(string text)
        {
            foreach (var line in AssetBundle.Lines(text))
            {
                int i = line.IndexOf(':');
                if (i > 0) deps[line.Substring(0, i).Trim()] = line.Substring(i + 1).Split(' ', StringSplitOptions.RemoveEmptyEntries);
            }
        }

        /// <summary>The bundle's dependencies and theirs, each once.</summary>
        public string[] GetAllDependencies(string assetBundleName)
        {
            var all = new List<string>();
            void Add(string b)
            {
                if (!deps.TryGetValue(b, out var ds)) return;
                foreach (var d in ds) if (!all.Contains(d) && d != assetBundleName) { all.Add(d); Add(d); }
            }
            Add(assetBundleName);
            return all.ToArray();
        }
    }
}
