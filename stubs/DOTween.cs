// Stand-in for the DOTween plug-in (DG.Tweening), which no registry serves: the one tween that
// the game's scripts start. The tweens advance each frame from a hidden object of its own.
using System.Collections.Generic;
using UnityEngine;

namespace DG.Tweening
{
    public delegate void TweenCallback();

    public class Tween
    {
        internal TweenCallback onComplete;
    }

    public class Tweener : Tween
    {
        internal Transform target;
        internal float from, to, duration, elapsed;
        internal bool snapping;
    }

    public static class ShortcutExtensions
    {
        /// <summary>Moves localPosition.y from where it is to endValue, linearly over duration seconds.</summary>
        public static Tweener DOLocalMoveY(this Transform target, float endValue, float duration, bool snapping = false)
        {
            var t = new Tweener { target = target, from = target.localPosition.y, to = endValue, duration = duration, snapping = snapping };
            DOTweenComponent.Add(t);
            return t;
        }
    }

    public static class TweenSettingsExtensions
    {
        public static T OnComplete<T>(this T t, TweenCallback action) where T : Tween
        {
            t.onComplete = action;
            return t;
        }
    }

    public class DOTweenComponent : MonoBehaviour
    {
        static DOTweenComponent runner;
        readonly List<Tweener> tweens = new List<Tweener>();

        internal static void Add(Tweener t)
        {
            if (runner == null)
            {
                var go = new GameObject("[DOTween]") { hideFlags = HideFlags.HideInHierarchy };
                runner = go.AddComponent<DOTweenComponent>();
            }
            runner.tweens.Add(t);
        }

        void Update()
        {
            foreach (Tweener t in tweens.ToArray())
            {
                if (t.target == null)
                {
                    tweens.Remove(t);
                    continue;
                }
                t.elapsed += Time.deltaTime;
                // Unlike DOTween, whose default ease is OutQuad, this stub moves linearly: halfway
                // through duration, y is halfway between from and to.
                float k = t.elapsed >= t.duration ? 1f : t.elapsed / t.duration;
                float y = t.from + (t.to - t.from) * k;
                Vector3 p = t.target.localPosition;
                t.target.localPosition = new Vector3(p.x, t.snapping ? (float)System.Math.Round(y) : y, p.z);
                if (k >= 1f)
                {
                    tweens.Remove(t);
                    t.onComplete?.Invoke();
                }
            }
        }
    }
}
