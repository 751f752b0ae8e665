// Stands in for DOTween (DG.Tweening): tweens that play on the engine stand-in's frames.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate void DOSetter<T>(T pNewValue);
    /// <summary>
    /// Only these three eases exist in this stub, while DOTween defines many more; OutBack uses
    /// DOTween's default overshoot of 1.70158.
    /// </summary>
    public enum Ease { InSine, OutQuad, OutBack }
    public enum PathType { Linear }
    public enum PathMode { Full3D }

    public abstract class Tween
    {
        internal object target;
        internal float duration, elapsed;
        internal Ease ease = Ease.OutQuad; // DOTween's default ease
        internal bool autoKill = true, started, completed;
        internal TweenCallback onComplete;

        internal abstract void Apply(float time);

        // Moves to time (clamped to the duration); OnComplete once on reaching the end.
        internal void Goto(float time)
        {
            started = true;
            elapsed = Math.Min(time, duration);
            Apply(elapsed);
            if (elapsed >= duration && !completed) { completed = true; onComplete?.Invoke(); }
        }
    }

    public class Tweener : Tween
    {
        readonly Func<Action<float>> startup;
        Action<float> setter;

        internal Tweener(object target, float duration, Func<Action<float>> startup)
        {
            this.target = target; this.duration = duration; this.startup = startup;
            DOTween.Add(this);
        }

        internal override void Apply(float time)
        {
            setter ??= startup(); // start values are read when the tween starts, as in DOTween
            setter(duration > 0 ? Eval(ease, time / duration) : 1);
        }

        static float Eval(Ease e, float t)
        {
            switch (e)
            {
                case Ease.InSine: return 1 - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutBack: t -= 1; return t * t * (2.70158f * t + 1.70158f) + 1;
                default: return -t * (t - 2);
            }
        }
    }

    // Plays its tweens one after another.
    public sealed class Sequence : Tween
    {
        readonly List<Tween> tweens = new List<Tween>();

        internal Sequence() { DOTween.Add(this); }

        internal void Add(Tween t) { DOTween.Remove(t); tweens.Add(t); duration += t.duration; }

        /// <summary>
        /// The sequence's own ease is never read here, so children get the time unchanged; in
        /// DOTween, SetEase on a sequence eases its whole timeline.
        /// </summary>
        internal override void Apply(float time)
        {
            float start = 0;
            foreach (var t in tweens)
            {
                if (time >= start && !t.completed) t.Goto(time - start);
                start += t.duration;
            }
        }
    }

    public static class DOTween
    {
        static readonly List<Tween> tweens = new List<Tween>();

        internal static void Add(Tween t)
        {
            EngineLoop.Frame -= Update; // exactly one subscription, also after EngineLoop.Reset
            EngineLoop.Frame += Update;
            tweens.Add(t);
        }

        internal static void Remove(Tween t) => tweens.Remove(t);

        static void Update()
        {
            foreach (var t in tweens.ToArray())
            {
                // A tween whose target was destroyed stops without completing.
                if (t.target is UnityEngine.Object o && o == null) { tweens.Remove(t); continue; }
                if (!t.completed) t.Goto(t.elapsed + Time.deltaTime);
                if (t.completed && t.autoKill) tweens.Remove(t);
            }
        }

        public static Sequence Sequence() => new Sequence();

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration) =>
            new Tweener(null, duration, () => v => setter(startValue + (endValue - startValue) * v));

        // The game kills only by id, and never sets one: nothing to kill.
        public static int Kill(object targetOrId) => 0;
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, float endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                var from = target.localScale;
                return v => target.localScale = Vector3.Lerp(from, new Vector3(endValue, endValue, endValue), v);
            });

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                var from = target.position;
                return v => target.position = Vector3.Lerp(from, endValue, v);
            });

        public static Tweener DOLocalMoveX(this Transform target, float endValue, float duration) =>
            new Tweener(target, duration, () =>
            {
                var from = target.localPosition.x;
                return v =>
                {
                    var p = target.localPosition;
                    target.localPosition = new Vector3(from + (endValue - from) * v, p.y, p.z);
                };
            });

        // Straight segments from the current position through the points, at constant speed.
        public static Tweener DOPath(this Transform target, Vector3[] path, float duration,
            PathType pathType, PathMode pathMode, int resolution) =>
            new Tweener(target, duration, () =>
            {
                var pts = new List<Vector3> { target.position };
                pts.AddRange(path);
                var len = new float[pts.Count];
                for (int i = 1; i < pts.Count; i++)
                {
                    Vector3 a = pts[i - 1], b = pts[i];
                    len[i] = len[i - 1] + (float)Math.Sqrt((b.x - a.x) * (b.x - a.x) + (b.y - a.y) * (b.y - a.y) + (b.z - a.z) * (b.z - a.z));
                }
                return v =>
                {
                    float d = v * len[len.Length - 1];
                    int i = 1;
                    while (i < len.Length - 1 && len[i] < d) i++;
                    float seg = len[i] - len[i - 1];
                    target.position = Vector3.Lerp(pts[i - 1], pts[i], seg > 0 ? (d - len[i - 1]) / seg : 1);
                };
            });
    }

    public static class TweenSettingsExtensions
    {
        public static T SetEase<T>(this T t, Ease ease) where T : Tween { t.ease = ease; return t; }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween { t.onComplete = action; return t; }

        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween { t.autoKill = autoKillOnCompletion; return t; }

        // As in DOTween, a sequence that has started takes no more tweens; the tween then plays on its own.
        public static Sequence Append(this Sequence s, Tween t)
        {
            if (!s.started) s.Add(t);
            return s;
        }
    }
}
