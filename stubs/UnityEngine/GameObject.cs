// Stand-in for UnityEngine.GameObject: components, activation, Find by name or path, SendMessage.
using System;
using System.Collections.Generic;

namespace UnityEngine
{
    public sealed class GameObject : Object
    {
        internal readonly List<Component> components = new List<Component>();
        internal Transform m_Transform;
        internal bool m_Active = true, ddol, asset;

        public GameObject() : this("New Game Object") { }
        public GameObject(string name) : this(name, true) { }

        internal GameObject(string name, bool withTransform)
        {
            this.name = name;
            EngineLoop.objects.Add(this);
            // Every object gets a RectTransform, where Unity gives a new GameObject a plain
            // Transform.
            if (withTransform) Attach(new RectTransform());
        }

        /// <summary>A prefab-like object outside the scene (asset loaders): no messages, not found, not unloaded; its clones are normal.</summary>
        internal static GameObject CreateAsset(string name)
        {
            var go = new GameObject(name) { asset = true };
            EngineLoop.objects.Remove(go);
            return go;
        }

        internal void Attach(Component c)
        {
            c.m_Go = this;
            components.Add(c);
            if (c is Transform t && m_Transform is null) m_Transform = t;
            if (c is MonoBehaviour mb) EngineLoop.behaviours.Add(mb);
        }

        public Transform transform => m_Transform;
        public GameObject gameObject => this;
        public bool activeSelf => m_Active;
        public bool activeInHierarchy => m_Active && !asset && !destroyed && (m_Transform.m_Parent is null || m_Transform.m_Parent.m_Go.activeInHierarchy);

        public void SetActive(bool value)
        {
            if (m_Active == value) return;
            m_Active = value;
            EngineLoop.Refresh(this);
        }

        public T AddComponent<T>() where T : Component => (T)AddComponent(typeof(T));

        public Component AddComponent(Type componentType)
        {
            var c = (Component)Activator.CreateInstance(componentType, true);
            Attach(c);
            EngineLoop.Refresh(c);
            return c;
        }

        public T GetComponent<T>()
        {
            foreach (var c in components) if (c is T t && !c.destroyed) return t;
            return default;
        }

        /// <summary>Active object by name, or by path "A/B" (B under A).</summary>
        public static GameObject Find(string name)
        {
            // A leading '/' yields an empty first part that no object name matches, so "/A" finds
            // nothing here, while Unity reads it as a path starting at a root object.
            var parts = name.Split('/');
            foreach (var go in EngineLoop.objects.ToArray())
            {
                if (!go.activeInHierarchy) continue;
                var t = go.m_Transform;
                bool ok = true;
                for (int i = parts.Length - 1; i >= 0 && ok; i--)
                {
                    ok = t is not null && t.m_Go.name == parts[i];
                    t = t?.m_Parent;
                }
                if (ok) return go;
            }
            return null;
        }

        /// <summary>Calls the method named methodName (any access, one parameter or none) on every script of this object.</summary>
        public void SendMessage(string methodName, object value)
        {
            bool found = false;
            foreach (var c in components.ToArray())
                if (c is MonoBehaviour mb && !mb.destroyed)
                    found |= EngineLoop.Send(mb, methodName, value) || EngineLoop.Send(mb, methodName);
            if (!found) Debug.LogError("SendMessage " + methodName + " has no receiver!");
        }
    }
}
