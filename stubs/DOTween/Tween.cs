// Stand-in for the DOTween tweening library: a tween moves its target's value over the simulated clock
// (after its delay, with its ease and loops), then sets the end value, calls OnComplete and is killed.
// Sequences place tweens, intervals and callbacks on one timeline. A tween whose target object has been
// destroyed is killed, as the library's safe mode does.
using System;
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();
    public delegate T DOGetter<out T>();
    public delegate void DOSetter<in T>(T pNewValue);

    public enum Ease
    {
        Unset = 0,
        Linear = 1,
        InQuad = 5,
        OutQuad = 6,
        InOutCubic = 10,
        OutQuart = 12,
        OutQuint = 15,
        InOutQuint = 16,
    }

    public enum LoopType
    {
        Restart = 0,
        Yoyo = 1,
    }

    public enum RotateMode
    {
        Fast = 0,
    }

    public abstract class Tween
    {
        internal object m_Target;
        internal float m_Duration;
        internal float m_Delay;
        internal int m_Loops = 1;
        internal LoopType m_LoopType;
        internal Ease m_Ease = Ease.OutQuad;
        internal TweenCallback m_OnComplete;
        internal bool m_Started;
        internal bool m_Completed;
        internal bool m_Killed;
        internal bool m_Playing = true;
        internal bool m_Nested;
        float m_Elapsed;

        protected Tween()
        {
            TweenManager.Add(this);
        }

        internal float FullDuration => m_Loops < 0 ? float.PositiveInfinity : m_Delay + m_Duration * m_Loops;

        internal virtual void Begin() { }

        /// <summary>Sets the value at progress p of one cycle (already eased).</summary>
        internal abstract void Apply(float p);

        internal virtual void Step(float dt)
        {
            if (!m_Playing) return;
            m_Elapsed += dt;
            Goto(m_Elapsed);
        }

        /// <summary>Puts the tween at time t from its start, delay included.</summary>
        internal virtual void Goto(float t)
        {
            if (m_Killed || m_Completed) return;
            if (m_Target is UnityEngine.Object o && !o)
            {
                m_Killed = true;
                return;
            }
            if (t < m_Delay) return;
            if (!m_Started)
            {
                m_Started = true;
                if (!Safe(Begin)) return;
            }
            float local = t - m_Delay;
            if (m_Duration <= 0 || (m_Loops >= 0 && local >= m_Duration * m_Loops))
            {
                bool back = m_LoopType == LoopType.Yoyo && m_Loops > 0 && (m_Loops - 1) % 2 == 1;
                if (!Safe(() => Apply(back ? 0f : 1f))) return;
                Finish();
                return;
            }
            int cycle = (int)(local / m_Duration);
            float p = (local - cycle * m_Duration) / m_Duration;
            if (m_LoopType == LoopType.Yoyo && cycle % 2 == 1) p = 1 - p;
            Safe(() => Apply(Easing.Evaluate(m_Ease, p)));
        }

        /// <summary>
        /// Runs a part of the tween; one that throws kills the tween. As in the library's safe mode, a
        /// value whose target is gone only warns; an error in a callback is logged.
        /// </summary>
        bool Safe(Action a, bool callback = false)
        {
            try
            {
                a();
                return true;
            }
            catch (Exception e)
            {
                if (callback) Debug.LogException(e);
                else Debug.LogWarning("Tween target or field missing, tween killed: " + e.Message);
                m_Killed = true;
                return false;
            }
        }

        internal void Finish()
        {
            m_Completed = true;
            m_Killed = true;
            if (m_OnComplete != null) Safe(() => m_OnComplete(), true);
        }

        internal void CompleteNow()
        {
            if (m_Killed || m_Completed) return;
            if (float.IsInfinity(FullDuration)) { Finish(); return; }
            Goto(FullDuration);
        }
    }

    public abstract class Tweener : Tween { }

    public sealed class Sequence : Tween
    {
        readonly List<(float at, Tween tween, TweenCallback callback)> m_Items = new List<(float, Tween, TweenCallback)>();
        readonly HashSet<int> m_Fired = new HashSet<int>();

        internal Sequence() { m_Ease = Ease.Linear; }

        internal void Add(float at, Tween tween, TweenCallback callback)
        {
            if (tween != null)
            {
                tween.m_Nested = true;
                m_Duration = Math.Max(m_Duration, at + tween.FullDuration);
            }
            else
            {
                m_Duration = Math.Max(m_Duration, at);
            }
            m_Items.Add((at, tween, callback));
        }

        internal void AddInterval(float interval) => m_Duration += interval;

        internal override void Apply(float p)
        {
            float local = p * m_Duration;
            for (int i = 0; i < m_Items.Count; i++)
            {
                var (at, tween, callback) = m_Items[i];
                if (local + 1e-6f < at) continue;
                if (tween != null) tween.Goto(local - at);
                else if (m_Fired.Add(i)) callback?.Invoke();
            }
        }

        /// <summary>
        /// Loops and ease set on a sequence are ignored in this stub: it plays its timeline once,
        /// linearly, then completes, unlike DOTween, which loops and eases whole sequences.
        /// </summary>
        internal override void Goto(float t)
        {
            if (m_Killed || m_Completed || t < m_Delay) return;
            if (m_Duration <= 0 || t - m_Delay >= m_Duration)
            {
                Apply(1f);
                Finish();
                return;
            }
            Apply((t - m_Delay) / m_Duration);
        }
    }

    static class Easing
    {
        public static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InQuad: return t * t;
                case Ease.InOutCubic: return t < 0.5f ? 4 * t * t * t : 1 - (float)Math.Pow(-2 * t + 2, 3) / 2;
                case Ease.OutQuart: return 1 - (float)Math.Pow(1 - t, 4);
                case Ease.OutQuint: return 1 - (float)Math.Pow(1 - t, 5);
                case Ease.InOutQuint: return t < 0.5f ? 16 * t * t * t * t * t : 1 - (float)Math.Pow(-2 * t + 2, 5) / 2;
                default: return 1 - (1 - t) * (1 - t);
            }
        }
    }

    static class TweenManager
    {
        static readonly List<Tween> s_Tweens = new List<Tween>();

        static TweenManager()
        {
            Host.FrameServices += Update;
            Host.ResetHooks += () => s_Tweens.Clear();
        }

        public static void Add(Tween t) => s_Tweens.Add(t);

        static void Update(float dt)
        {
            foreach (Tween t in s_Tweens.ToArray())
                if (!t.m_Nested && !t.m_Killed) t.Step(dt);
            s_Tweens.RemoveAll(t => t.m_Killed);
        }

        public static int KillByTarget(object target, bool complete)
        {
            int n = 0;
            foreach (Tween t in s_Tweens.ToArray())
            {
                if (t.m_Killed || !ReferenceEquals(t.m_Target, target)) continue;
                if (complete) t.CompleteNow();
                t.m_Killed = true;
                n++;
            }
            return n;
        }
    }

    /// <summary>Waits until a tween has completed or been killed.</summary>
    sealed class TweenWait : YieldInstruction
    {
        readonly Tween m_Tween;
        public TweenWait(Tween t) { m_Tween = t; }
        internal override bool KeepWaiting(float started, int frame) => !m_Tween.m_Killed && !m_Tween.m_Completed;
    }
}

namespace DG.Tweening.Plugins.Options
{
    public struct FloatOptions { }
    public struct VectorOptions { }
    public struct ColorOptions { }
    public struct QuaternionOptions { }
}

namespace DG.Tweening.Core
{
    /// <summary>A tween of one value: at its start it reads the start value and makes the setter for a progress.</summary>
    public sealed class TweenerCore<T1, T2, TPlugOptions> : Tweener where TPlugOptions : struct
    {
        readonly Func<Action<float>> m_OnStart;
        Action<float> m_Apply;

        internal TweenerCore(object target, float duration, Func<Action<float>> onStart)
        {
            m_Target = target;
            m_Duration = duration;
            m_OnStart = onStart;
        }

        internal override void Begin() => m_Apply = m_OnStart();
        internal override void Apply(float p) => m_Apply(p);
    }
}
