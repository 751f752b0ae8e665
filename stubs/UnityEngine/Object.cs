// Stand-in for UnityEngine.Object: names, Unity's destroyed-equals-null, Instantiate (hierarchy copy), deferred Destroy.
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;

namespace UnityEngine
{
    public class Object
    {
        string m_Name = "";
        internal bool destroyed, destroyPending;

        public string name
        {
            get => this is Component c && c.m_Go is not null ? c.m_Go.name : m_Name;
            set { if (this is Component c && c.m_Go is not null) c.m_Go.name = value; else m_Name = value; }
        }

        public override string ToString() => name + " (" + GetType().FullName + ")";
        public override bool Equals(object other) => other is Object o ? this == o : other == null && destroyed;
        public override int GetHashCode() => base.GetHashCode();

        public static bool operator ==(Object x, Object y)
        {
            if (x is null) return y is null || y.destroyed;
            if (y is null) return x.destroyed;
            return ReferenceEquals(x, y);
        }
        public static bool operator !=(Object x, Object y) => !(x == y);
        public static implicit operator bool(Object exists) => exists != null;

        /// <summary>Destroyed at the end of the current frame (OnDisable/OnDestroy run then).</summary>
        public static void Destroy(Object obj)
        {
            // A Transform is skipped silently here, whereas Unity logs an error that a Transform
            // can't be destroyed.
            if (obj is null || obj.destroyed || obj.destroyPending || obj is Transform) return;
            obj.destroyPending = true;
            EngineLoop.destroyQueue.Add(obj);
        }

        public static void DontDestroyOnLoad(Object target)
        {
            var go = target as GameObject ?? (target as Component)?.m_Go;
            if (go is not null) go.ddol = true;
        }

        public static Object Instantiate(Object original) => Clone(original, null, true);
        public static Object Instantiate(Object original, Transform parent) => Clone(original, parent, false);
        public static T Instantiate<T>(T original) where T : Object => (T)Clone(original, null, true);
        public static T Instantiate<T>(T original, Transform parent) where T : Object => (T)Clone(original, parent, false);
        public static T Instantiate<T>(T original, Transform parent, bool worldPositionStays) where T : Object => (T)Clone(original, parent, worldPositionStays);

        // Copies the hierarchy, then copies component fields (engine parts whole, script parts as Unity
        // serializes them: public fields), re-pointing references into the copied hierarchy.
        static Object Clone(Object original, Transform parent, bool worldPositionStays)
        {
            if (original == null) throw new ArgumentException("The Object you want to instantiate is null.");
            var src = original as GameObject ?? (original as Component)?.m_Go;
            var map = new Dictionary<object, object>(ReferenceEqualityComparer.Instance);
            var pairs = new List<(Component, Component)>();
            var root = CopyTree(src, map, pairs);
            foreach (var (a, b) in pairs) CopyFields(a, b, map);
            root.name = src.name + "(Clone)";
            Transform t = root.transform, s = src.transform;
            t.m_Parent = null;
            if (parent is null || worldPositionStays) { t.localPosition = s.position; t.localScale = s.WorldScale(); }
            if (parent is not null) t.SetParent(parent, worldPositionStays);
            else EngineLoop.Refresh(root);
            return (Object)map[original];
        }

        static GameObject CopyTree(GameObject g, Dictionary<object, object> map, List<(Component, Component)> pairs)
        {
            var n = new GameObject(g.name, false) { m_Active = g.m_Active };
            map[g] = n;
            foreach (var c in g.components)
            {
                if (c.destroyed) continue;
                var d = (Component)Activator.CreateInstance(c.GetType(), true);
                n.Attach(d);
                map[c] = d;
                pairs.Add((c, d));
            }
            foreach (var ch in g.transform.children) CopyTree(ch.m_Go, map, pairs);
            return n;
        }

        static readonly Assembly engine = typeof(Object).Assembly;

        static void CopyFields(Component a, Component b, Dictionary<object, object> map)
        {
            for (var t = a.GetType(); t != typeof(Component); t = t.BaseType)
                foreach (var f in t.GetFields(BindingFlags.Instance | BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.DeclaredOnly))
                    if (t.Assembly == engine || f.IsPublic && !f.IsInitOnly && !f.IsDefined(typeof(NonSerializedAttribute)) && Serialized(f.FieldType))
                        f.SetValue(b, Remap(f.GetValue(a), map));
        }

        /// <summary>
        /// Any value type counts as serialized here, while Unity serializes a custom struct only
        /// when it is marked Serializable.
        /// </summary>
        static bool Serialized(Type t) =>
            t.IsValueType || t == typeof(string) || typeof(Object).IsAssignableFrom(t)
            || (t.IsArray ? t.GetArrayRank() == 1 && Serialized(t.GetElementType())
                : t.IsGenericType && t.GetGenericTypeDefinition() == typeof(List<>) ? Serialized(t.GetGenericArguments()[0])
                : t.IsDefined(typeof(SerializableAttribute), false) && !typeof(Delegate).IsAssignableFrom(t) && !(t.Namespace ?? "").StartsWith("System"));

        static object Remap(object v, Dictionary<object, object> map)
        {
            if (v is Object) return map.TryGetValue(v, out var n) ? n : v;
            if (v is Array arr && arr.Rank == 1)
            {
                var c = (Array)arr.Clone();
                for (int i = 0; i < c.Length; i++) c.SetValue(Remap(c.GetValue(i), map), i);
                return c;
            }
            if (v is IList list && v.GetType().IsGenericType && v.GetType().GetGenericTypeDefinition() == typeof(List<>))
            {
                var c = (IList)Activator.CreateInstance(v.GetType());
                foreach (var x in list) c.Add(Remap(x, map));
                return c;
            }
            return v;
        }
    }
}
