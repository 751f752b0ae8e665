// Stand-in for UnityEngine.Component, Behaviour and MonoBehaviour (coroutines run by EngineLoop).
using System.Collections;

namespace UnityEngine
{
    public class Component : Object
    {
        internal GameObject m_Go;
        internal bool awoken, live, started; // lifecycle: Awake done, enabled in an active hierarchy, Start done

        public GameObject gameObject => m_Go;
        public Transform transform => m_Go.m_Transform;
        public T GetComponent<T>() => m_Go.GetComponent<T>();
    }

    public class Behaviour : Component
    {
        bool m_Enabled = true;

        public bool enabled
        {
            get => m_Enabled;
            set { if (m_Enabled == value) return; m_Enabled = value; EngineLoop.Refresh(this); }
        }

        public bool isActiveAndEnabled => m_Enabled && m_Go.activeInHierarchy;
    }

    public class MonoBehaviour : Behaviour
    {
        /// <summary>Runs the routine up to its first yield now; null (with an error) if the object is inactive.</summary>
        public Coroutine StartCoroutine(IEnumerator routine) => EngineLoop.StartCoroutine(this, routine);
        public void StopCoroutine(Coroutine routine) { if (routine != null) routine.stopped = true; }
        public void StopAllCoroutines() => EngineLoop.StopAll(this);
    }
}
