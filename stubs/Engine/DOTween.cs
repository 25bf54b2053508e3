// Stand-in for the DOTween tweening library, written for this project (not the real library): the
// few shortcuts and settings the scripts use. Tweens move their target's value over the engine's
// frame steps, starting at the step after the one they were made in.
using System;
using System.Collections.Generic;
using DG.Tweening.Core.Easing;
using UnityEngine;

namespace DG.Tweening
{
    /// <summary>
    /// Only three eases exist in this stub, unlike DOTween, whose Ease has many more; any value
    /// other than Linear and OutBack is evaluated as OutQuad.
    /// </summary>
    public enum Ease
    {
        Linear,
        OutQuad,
        OutBack
    }

    public abstract class Tween
    {
        internal Component target;
        internal float duration;
        internal float elapsed;
        internal Ease ease = Ease.OutQuad;
        internal bool autoKill = true;
        internal bool playing = true;
        internal bool backwards;
        internal bool killed;
        internal int createdFrame;

        internal abstract void Apply(float eased);

        internal void Evaluate() => Apply(EaseFunctions.Evaluate(ease, duration > 0 ? elapsed / duration : 1f));
    }

    public class Tweener : Tween
    {
        internal Vector3 start;
        internal Vector3 end;
        internal Action<Vector3> setter;

        internal Tweener()
        {
        }

        internal override void Apply(float eased) => setter(start + (end - start) * eased);
    }

    public static class TweenSettingsExtensions
    {
        // false keeps the tween after it completes, so that it can be played again.
        public static T SetAutoKill<T>(this T t, bool autoKillOnCompletion) where T : Tween
        {
            t.autoKill = autoKillOnCompletion;
            return t;
        }

        public static T SetEase<T>(this T t, Ease ease) where T : Tween
        {
            t.ease = ease;
            return t;
        }

        public static T Pause<T>(this T t) where T : Tween
        {
            t.playing = false;
            return t;
        }

        // Goes from the given value back to the current one; the target jumps there at once.
        public static T From<T>(this T t) where T : Tweener
        {
            Vector3 current = t.start;
            t.start = t.end;
            t.end = current;
            t.elapsed = 0;
            t.Evaluate();
            return t;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return TweenRunner.Add(target, duration, target.localScale, endValue, v => target.localScale = v);
        }

        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration)
        {
            Vector3 start = new Vector3(0, target.localPosition.y, 0);
            return TweenRunner.Add(target, duration, start, new Vector3(0, endValue, 0), v =>
            {
                Vector3 p = target.localPosition;
                target.localPosition = new Vector3(p.x, v.y, p.z);
            });
        }

        // Plays forward the kept tweens (SetAutoKill(false)) of this target; returns how many.
        public static int DOPlayForward(this Component target) => TweenRunner.Play(target, false);

        public static int DOPlayBackwards(this Component target) => TweenRunner.Play(target, true);
    }

    internal static class TweenRunner
    {
        static readonly List<Tween> tweens = new List<Tween>();

        internal static Tweener Add(Component target, float duration, Vector3 start, Vector3 end, Action<Vector3> setter)
        {
            Tweener t = new Tweener
            {
                target = target,
                duration = duration,
                start = start,
                end = end,
                setter = setter,
                createdFrame = Time.frameCount
            };
            tweens.Add(t);
            return t;
        }

        internal static int Play(Component target, bool backwards)
        {
            int count = 0;
            foreach (Tween t in tweens)
            {
                if (!t.killed && ReferenceEquals(t.target, target))
                {
                    t.backwards = backwards;
                    t.playing = backwards ? t.elapsed > 0 : t.elapsed < t.duration;
                    count++;
                }
            }
            return count;
        }

        // Called by the engine's frame step. A tween whose target was destroyed is dropped.
        internal static void Update(float dt)
        {
            foreach (Tween t in tweens.ToArray())
            {
                if (t.target == null)
                {
                    t.killed = true;
                }
                if (t.killed)
                {
                    tweens.Remove(t);
                    continue;
                }
                if (!t.playing || t.createdFrame == Time.frameCount)
                {
                    continue;
                }
                // Each step adds the raw step length given to EngineHost.Step, with no time scale,
                // while DOTween by default advances tweens with the engine's scaled delta time.
                t.elapsed += t.backwards ? -dt : dt;
                if (!t.backwards && t.elapsed >= t.duration)
                {
                    t.elapsed = t.duration;
                    t.playing = false;
                    t.killed = t.autoKill;
                }
                else if (t.backwards && t.elapsed <= 0)
                {
                    t.elapsed = 0;
                    t.playing = false;
                }
                t.Evaluate();
                if (t.killed)
                {
                    tweens.Remove(t);
                }
            }
        }

        internal static void Clear() => tweens.Clear();
    }
}

namespace DG.Tweening.Core.Easing
{
    internal static class EaseFunctions
    {
        // t in [0, 1] to the eased fraction of the way.
        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear:
                    return t;
                case Ease.OutBack:
                    const float s = 1.70158f;
                    float u = t - 1;
                    return u * u * ((s + 1) * u + s) + 1;
                default:
                    return 1 - (1 - t) * (1 - t);
            }
        }
    }
}
