// Stand-in for DOTween (DG.Tweening): the shortcuts that start a tween on a transform, a UI
// control or a canvas group. Each reads its start value at the tween's first frame.
using System;
using UnityEngine;
using UnityEngine.UI;

namespace DG.Tweening
{
    public static class ShortcutExtensions
    {
        private static float Lerp(float from, float to, float t)
        {
            return from + (to - from) * t;
        }

        private static Vector3 Lerp(Vector3 from, Vector3 to, float t)
        {
            return new Vector3(Lerp(from.x, to.x, t), Lerp(from.y, to.y, t), Lerp(from.z, to.z, t));
        }

        private static Vector2 Lerp(Vector2 from, Vector2 to, float t)
        {
            return new Vector2(Lerp(from.x, to.x, t), Lerp(from.y, to.y, t));
        }

        private static float Snap(float value, bool snapping)
        {
            return snapping ? (float)Math.Round(value) : value;
        }

        private static Vector3 Snap(Vector3 value, bool snapping)
        {
            return new Vector3(Snap(value.x, snapping), Snap(value.y, snapping), Snap(value.z, snapping));
        }

        public static Tweener DOScale(this Transform target, Vector3 endValue, float duration)
        {
            return new ValueTweener<Vector3>(target, () => target.localScale, v => target.localScale = v,
                (start, t) => Lerp(start, endValue, t), duration);
        }

        public static Tweener DOMove(this Transform target, Vector3 endValue, float duration, bool snapping = false)
        {
            return new ValueTweener<Vector3>(target, () => target.position, v => target.position = v,
                (start, t) => Snap(Lerp(start, endValue, t), snapping), duration);
        }

        /// <summary>Fast turns each angle the shortest way, e.g. from 350 to 10 degrees through 0.</summary>
        public static Tweener DOLocalRotate(this Transform target, Vector3 endValue, float duration, RotateMode mode = RotateMode.Fast)
        {
            return new ValueTweener<Vector3>(target, () => target.localEulerAngles, v => target.localEulerAngles = v,
                (start, t) => new Vector3(start.x + ShortestTurn(start.x, endValue.x) * t,
                    start.y + ShortestTurn(start.y, endValue.y) * t,
                    start.z + ShortestTurn(start.z, endValue.z) * t), duration);
        }

        private static float ShortestTurn(float from, float to)
        {
            float turn = (to - from) % 360f;
            if (turn > 180f)
            {
                turn -= 360f;
            }
            else if (turn < -180f)
            {
                turn += 360f;
            }
            return turn;
        }

        /// <summary>
        /// Moves the local position by an amount, adding only its own change at each frame, so that
        /// other moves of the same transform at the same time add up.
        /// </summary>
        public static Tweener DOBlendableLocalMoveBy(this Transform target, Vector3 byValue, float duration, bool snapping = false)
        {
            Vector3 applied = Vector3.zero;
            return new ValueTweener<Vector3>(target, () => Vector3.zero, offset =>
            {
                target.localPosition = target.localPosition + (offset - applied);
                applied = offset;
            }, (start, t) => Snap(byValue * t, snapping), duration);
        }

        /// <summary>
        /// Shakes the position around where it started, the shake dying down to nothing at the end:
        /// vibrato direction changes over the duration, each a random direction within randomness
        /// degrees of the opposite of the last one, scaled by strength.
        /// </summary>
        public static Tweener DOShakePosition(this Transform target, float duration, Vector3 strength, int vibrato = 10, float randomness = 90, bool snapping = false)
        {
            // DOTween's DOShakePosition also takes a fadeOut argument, which can keep the shake at
            // full strength. This stub has no such argument and always lets the shake die down.
            System.Random random = new System.Random();
            int shakes = Math.Max(1, vibrato);
            Vector3[] offsets = new Vector3[shakes + 1];
            double angle = random.NextDouble() * 2 * Math.PI;
            for (int i = 0; i < shakes; i++)
            {
                float decay = 1f - (float)i / shakes;
                offsets[i] = new Vector3(strength.x * (float)Math.Cos(angle), strength.y * (float)Math.Sin(angle),
                    strength.z * (float)Math.Sin(angle + Math.PI / 4)) * decay;
                angle += Math.PI + (random.NextDouble() * 2 - 1) * randomness * Math.PI / 180;
            }
            offsets[shakes] = Vector3.zero;
            return new ValueTweener<Vector3>(target, () => target.position, v => target.position = v, (start, t) =>
            {
                float step = t * shakes;
                int index = Math.Min((int)step, shakes - 1);
                return Snap(start + Lerp(offsets[index], offsets[index + 1], step - index), snapping);
            }, duration).SetEase(Ease.Linear);
        }

        public static Tweener DOAnchorPos(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return new ValueTweener<Vector2>(target, () => target.anchoredPosition, v => target.anchoredPosition = v,
                (start, t) => snapping ? new Vector2(Snap(Lerp(start.x, endValue.x, t), true), Snap(Lerp(start.y, endValue.y, t), true)) : Lerp(start, endValue, t),
                duration);
        }

        public static Tweener DOAnchorPosY(this RectTransform target, float endValue, float duration, bool snapping = false)
        {
            return new ValueTweener<float>(target, () => target.anchoredPosition.y,
                y => target.anchoredPosition = new Vector2(target.anchoredPosition.x, y),
                (start, t) => Snap(Lerp(start, endValue, t), snapping), duration);
        }

        public static Tweener DOSizeDelta(this RectTransform target, Vector2 endValue, float duration, bool snapping = false)
        {
            return new ValueTweener<Vector2>(target, () => target.sizeDelta, v => target.sizeDelta = v,
                (start, t) => snapping ? new Vector2(Snap(Lerp(start.x, endValue.x, t), true), Snap(Lerp(start.y, endValue.y, t), true)) : Lerp(start, endValue, t),
                duration);
        }

        public static Tweener DOFade(this CanvasGroup target, float endValue, float duration)
        {
            return new ValueTweener<float>(target, () => target.alpha, a => target.alpha = a,
                (start, t) => Lerp(start, endValue, t), duration);
        }

        public static Tweener DOValue(this Slider target, float endValue, float duration, bool snapping = false)
        {
            return new ValueTweener<float>(target, () => target.value, v => target.value = v,
                (start, t) => Snap(Lerp(start, endValue, t), snapping), duration);
        }
    }
}
