// Stand-in for UnityEngine.Transform and RectTransform: hierarchy and local/world placement (no rendering).
using System.Collections;
using System.Collections.Generic;
using Q = System.Numerics.Quaternion;

namespace UnityEngine
{
    public class Transform : Component, IEnumerable
    {
        internal Transform m_Parent;
        internal List<Transform> children = new List<Transform>();
        Vector3 m_Pos, m_Euler, m_Scale = new Vector3(1, 1, 1);

        public Transform parent => m_Parent;
        public int childCount => children.Count;
        public Transform GetChild(int index) => children[index];
        public IEnumerator GetEnumerator() => children.ToArray().GetEnumerator();

        public Vector3 localPosition { get => m_Pos; set => m_Pos = value; }
        public Vector3 localScale { get => m_Scale; set => m_Scale = value; }
        public Vector3 localEulerAngles
        {
            get => new Vector3(Repeat(m_Euler.x), Repeat(m_Euler.y), Repeat(m_Euler.z));
            set => m_Euler = value;
        }

        public Vector3 position
        {
            get => m_Parent is null ? m_Pos : m_Parent.TransformPoint(m_Pos);
            set => m_Pos = m_Parent is null ? value : m_Parent.InverseTransformPoint(value);
        }

        public Vector3 TransformPoint(Vector3 position)
        {
            var v = Rot(false, new Vector3(position.x * m_Scale.x, position.y * m_Scale.y, position.z * m_Scale.z));
            v = new Vector3(v.x + m_Pos.x, v.y + m_Pos.y, v.z + m_Pos.z);
            return m_Parent is null ? v : m_Parent.TransformPoint(v);
        }

        internal Vector3 InverseTransformPoint(Vector3 p)
        {
            if (m_Parent is not null) p = m_Parent.InverseTransformPoint(p);
            var v = Rot(true, new Vector3(p.x - m_Pos.x, p.y - m_Pos.y, p.z - m_Pos.z));
            return new Vector3(Div(v.x, m_Scale.x), Div(v.y, m_Scale.y), Div(v.z, m_Scale.z));
        }

        internal Vector3 WorldScale()
        {
            if (m_Parent is null) return m_Scale;
            var p = m_Parent.WorldScale();
            return new Vector3(p.x * m_Scale.x, p.y * m_Scale.y, p.z * m_Scale.z);
        }

        public void SetParent(Transform parent, bool worldPositionStays)
        {
            Vector3 pos = position, scale = WorldScale();
            m_Parent?.children.Remove(this);
            m_Parent = parent;
            parent?.children.Add(this);
            // Only position and scale are kept: the local angles stay unchanged, whereas Unity's
            // SetParent also keeps the world rotation.
            if (worldPositionStays)
            {
                position = pos;
                var p = parent is null ? new Vector3(1, 1, 1) : parent.WorldScale();
                m_Scale = new Vector3(Div(scale.x, p.x), Div(scale.y, p.y), Div(scale.z, p.z));
            }
            EngineLoop.Refresh(m_Go);
        }

        public void SetAsLastSibling()
        {
            // A root object stays in place here; Unity moves it to the end of its scene's root
            // list.
            if (m_Parent is null) return;
            m_Parent.children.Remove(this);
            m_Parent.children.Add(this);
        }

        // Unity's euler order (z, then x, then y), in degrees.
        Vector3 Rot(bool inverse, Vector3 v)
        {
            if (m_Euler.x == 0 && m_Euler.y == 0 && m_Euler.z == 0) return v;
            const float d = (float)(System.Math.PI / 180);
            var q = Q.CreateFromYawPitchRoll(m_Euler.y * d, m_Euler.x * d, m_Euler.z * d);
            var r = System.Numerics.Vector3.Transform(new System.Numerics.Vector3(v.x, v.y, v.z), inverse ? Q.Conjugate(q) : q);
            return new Vector3(r.X, r.Y, r.Z);
        }

        static float Div(float a, float b) => b == 0 ? 0 : a / b;
        static float Repeat(float a) { a %= 360; return a < 0 ? a + 360 : a; }
    }

    public sealed class RectTransform : Transform
    {
        /// <summary>Size of the rect (anchors together, pivot in the centre); Unity's default 100×100.</summary>
        public Vector2 sizeDelta { get; set; } = new Vector2(100, 100);
        public Rect rect => new Rect(-sizeDelta.x / 2, -sizeDelta.y / 2, sizeDelta.x, sizeDelta.y);
    }
}
