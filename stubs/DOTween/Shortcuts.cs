// Stand-in for DOTween's entry points and shortcut extensions (DOTween.To, Sequence, the DOMove / DOScale /
// DOAnchorPos / DOColor family, settings and controls), each tween built on the value it moves.
using System;
using DG.Tweening.Core;
using DG.Tweening.Plugins.Options;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class DOTween
    {
        public static Sequence Sequence() => new Sequence();

        public static Tweener To(DOSetter<float> setter, float startValue, float endValue, float duration) =>
            new TweenerCore<float, float, FloatOptions>(null, duration, () => p => setter(startValue + (endValue - startValue) * p));

        public static TweenerCore<float, float, FloatOptions> To(DOGetter<float> getter, DOSetter<float> setter, float endValue, float duration) =>
            new TweenerCore<float, float, FloatOptions>(null, duration, () => { float s = getter(); return p => setter(s + (endValue - s) * p); });

        public static TweenerCore<Vector2, Vector2, VectorOptions> To(DOGetter<Vector2> getter, DOSetter<Vector2> setter, Vector2 endValue, float duration) =>
            new TweenerCore<Vector2, Vector2, VectorOptions>(null, duration, () => { Vector2 s = getter(); return p => setter(s + (endValue - s) * p); });

        public static TweenerCore<Color, Color, ColorOptions> ToAlpha(DOGetter<Color> getter, DOSetter<Color> setter, float endValue, float duration) =>
            new TweenerCore<Color, Color, ColorOptions>(null, duration, () =>
            {
                float s = getter().a;
                return p => { Color c = getter(); c.a = s + (endValue - s) * p; setter(c); };
            });
    }

    public static class ShortcutExtensions
    {
        public static int DOKill(this Component target, bool complete = false) => TweenManager.KillByTarget(target, complete);

        static TweenerCore<Vector3, Vector3, VectorOptions> V3(Transform t, float duration, Func<Vector3> get, Action<Vector3> set, Func<Vector3, Vector3> end) =>
            new TweenerCore<Vector3, Vector3, VectorOptions>(t, duration, () =>
            {
                Vector3 s = get(), e = end(s);
                return p => set(Vector3.LerpUnclamped(s, e, p));
            });

        /// <summary>
        /// The snapping argument is ignored in this stub, so moved values are never rounded, unlike
        /// DOTween, which rounds them to whole numbers when snapping is set; the same holds for
        /// every snapping argument in this file.
        /// </summary>
        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            V3(target, duration, () => target.localPosition, v => target.localPosition = v, s => endValue);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false) =>
            V3(target, duration, () => target.localPosition, v => target.localPosition = new Vector3(target.localPosition.x, v.y, target.localPosition.z), s => new Vector3(s.x, endValue, s.z));

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false) =>
            V3(target, duration, () => target.position, v => target.position = v, s => endValue);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, Vector3 endValue, float duration) =>
            V3(target, duration, () => target.localScale, v => target.localScale = v, s => endValue);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScale(this Transform target, float endValue, float duration) =>
            DOScale(target, new Vector3(endValue, endValue, endValue), duration);

        public static TweenerCore<Vector3, Vector3, VectorOptions> DOScaleY(this Transform target, float endValue, float duration) =>
            V3(target, duration, () => target.localScale, v => target.localScale = new Vector3(target.localScale.x, v.y, target.localScale.z), s => new Vector3(s.x, endValue, s.z));

        public static TweenerCore<Quaternion, Vector3, QuaternionOptions> DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast) =>
            new TweenerCore<Quaternion, Vector3, QuaternionOptions>(target, duration, () =>
            {
                Quaternion s = target.localRotation, e = Quaternion.Euler(endValue);
                return p => target.localRotation = p >= 1f ? e : Quaternion.Lerp(s, e, p);
            });
    }

    public static class DOTweenModuleUI
    {
        static TweenerCore<Vector2, Vector2, VectorOptions> V2(RectTransform t, float duration, Func<Vector2> get, Action<Vector2> set, Func<Vector2, Vector2> end) =>
            new TweenerCore<Vector2, Vector2, VectorOptions>(t, duration, () =>
            {
                Vector2 s = get(), e = end(s);
                return p => set(s + (e - s) * p);
            });

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) =>
            V2(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = v, s => endValue);

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPosX(this RectTransform target, float endValue, float duration, bool snapping = false) =>
            V2(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = new Vector2(v.x, target.anchoredPosition.y), s => new Vector2(endValue, s.y));

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false) =>
            V2(target, duration, () => target.anchoredPosition, v => target.anchoredPosition = new Vector2(target.anchoredPosition.x, v.y), s => new Vector2(s.x, endValue));

        public static TweenerCore<Vector2, Vector2, VectorOptions> DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false) =>
            V2(target, duration, () => target.sizeDelta, v => target.sizeDelta = v, s => endValue);

        public static TweenerCore<Color, Color, ColorOptions> DOColor(this Image target, Color endValue, float duration) =>
            new TweenerCore<Color, Color, ColorOptions>(target, duration, () =>
            {
                Color s = target.color;
                return p => target.color = Color.LerpUnclamped(s, endValue, p);
            });
    }

    public static class TweenExtensions
    {
        public static void Complete(this Tween t) => t.CompleteNow();

        public static bool IsPlaying(this Tween t) => t.m_Playing && !t.m_Killed && !t.m_Completed;

        /// <summary>Stops the tween; a null tween is let be, as the library does.</summary>
        public static void Kill(this Tween t, bool complete = false)
        {
            if (t == null) return;
            if (complete) t.CompleteNow();
            t.m_Killed = true;
        }

        public static T Play<T>(this T t) where T : Tween
        {
            t.m_Playing = true;
            return t;
        }

        public static YieldInstruction WaitForCompletion(this Tween t) => new TweenWait(t);
    }

    public static class TweenSettingsExtensions
    {
        public static Sequence Append(this Sequence s, Tween t)
        {
            s.Add(s.m_Duration, t, null);
            return s;
        }

        public static Sequence Insert(this Sequence s, float atPosition, Tween t)
        {
            s.Add(atPosition, t, null);
            return s;
        }

        public static Sequence AppendCallback(this Sequence s, TweenCallback callback)
        {
            s.Add(s.m_Duration, null, callback);
            return s;
        }

        public static Sequence AppendInterval(this Sequence s, float interval)
        {
            s.AddInterval(interval);
            return s;
        }

        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.m_OnComplete = action;
            return t;
        }

        public static T SetDelay<T>(this T t, float delay) where T : Tween
        {
            t.m_Delay = delay;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.m_Ease = ease;
            return t;
        }

        public static T SetLoops<T>(this T t, int loops) where T : Tween => SetLoops(t, loops, LoopType.Restart);

        public static T SetLoops<T>(this T t, int loops, LoopType loopType) where T : Tween
        {
            t.m_Loops = loops == 0 ? 1 : loops;
            t.m_LoopType = loopType;
            return t;
        }
    }
}
