// Stand-in for DOTween (DG.Tweening), not its code: a small working replacement whose tweens move a
// transform from where it is to the end value over their duration on the engine's clock.
using System;
using System.Collections.Generic;
using System.Linq;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tweener
    {
        internal Transform target;
        internal float duration, elapsed;
        internal Action<float> apply;
        internal TweenCallback onComplete;

        public Tweener OnComplete(TweenCallback action)
        {
            onComplete = action;
            return this;
        }
    }

    public static class ShortcutExtensions
    {
        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.position;
            return Play(target, duration, t => target.position = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DOMoveX(this Transform target, float endValue, float duration)
        {
            float start = target.position.x;
            return Play(target, duration, t => target.position = new Vector3(start + (endValue - start) * t, target.position.y, target.position.z));
        }

        public static Tweener DOLocalMove(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localPosition;
            return Play(target, duration, t => target.localPosition = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.localScale;
            return Play(target, duration, t => target.localScale = Vector3.Lerp(start, endValue, t));
        }

        public static Tweener DORotate(this Transform target, Vector3 endValue, float duration)
        {
            Vector3 start = target.eulerAngles;
            return Play(target, duration, t => target.eulerAngles = Vector3.Lerp(start, endValue, t));
        }

        /// <summary>A zero duration applies the end value at once; OnComplete still waits for the
        /// next frame, so a callback chained after the call runs.</summary>
        static Tweener Play(Transform target, float duration, Action<float> apply)
        {
            Tweener tween = new Tweener { target = target, duration = duration, apply = apply };
            if (duration <= 0)
                apply(1);
            TweenRunner.Add(tween);
            return tween;
        }
    }

    /// <summary>Runs the tweens each frame, on an object kept across scenes.</summary>
    class TweenRunner : MonoBehaviour
    {
        static TweenRunner instance;
        readonly List<Tweener> tweens = new List<Tweener>();

        internal static void Add(Tweener tween)
        {
            if (instance == null)
            {
                GameObject runner = new GameObject("[DOTween]");
                DontDestroyOnLoad(runner);
                instance = runner.AddComponent<TweenRunner>();
            }
            instance.tweens.Add(tween);
        }

        void Update()
        {
            foreach (Tweener tween in tweens.ToList())
            {
                // A tween whose target is destroyed is dropped.
                if (tween.target == null)
                {
                    tweens.Remove(tween);
                    continue;
                }
                tween.elapsed += Time.deltaTime;
                if (tween.duration > 0)
                    tween.apply(Math.Min(1, tween.elapsed / tween.duration));
                if (tween.elapsed >= tween.duration)
                {
                    tweens.Remove(tween);
                    tween.onComplete?.Invoke();
                }
            }
        }
    }
}
