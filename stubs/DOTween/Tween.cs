// Stand-in for DOTween (DG.Tweening): a tween that advances with the engine stand-in's frames (see
// TweenUpdater), sets its target's value at each frame and calls OnComplete at its end.
using System;

namespace DG.Tweening
{
    public abstract class Tween
    {
        public float timeScale = 1f;

        internal float duration;
        internal int loops = 1;
        internal LoopType loopType;
        internal Ease ease;
        internal bool autoKill = true;
        internal TweenCallback onComplete;
        /// <summary>When set, the tween dies with this object (the engine's "destroyed equals null").</summary>
        internal UnityEngine.Object target;

        private float position;
        private int completedLoops;
        private bool started;
        private bool complete;
        private bool killed;

        protected Tween(float duration, UnityEngine.Object target)
        {
            this.duration = duration;
            this.target = target;
            TweenUpdater.Add(this);
        }

        /// <summary>Reads the start value: at the tween's first frame, as the engine would.</summary>
        protected abstract void Startup();

        /// <summary>Sets the target to the value at eased progress t (0 start, 1 end).</summary>
        protected abstract void Apply(float t);

        public bool IsComplete()
        {
            return complete;
        }

        internal bool IsKilled
        {
            get { return killed; }
        }

        public float Duration(bool includeLoops = true)
        {
            if (!includeLoops)
            {
                return duration;
            }
            return loops < 0 ? float.PositiveInfinity : duration * loops;
        }

        public float Elapsed(bool includeLoops = true)
        {
            return includeLoops ? completedLoops * duration + position : position;
        }

        /// <summary>Stops the tween. With complete it first jumps to the end and calls OnComplete.</summary>
        public void Kill(bool complete = false)
        {
            if (killed)
            {
                return;
            }
            if (complete)
            {
                Complete(true);
            }
            killed = true;
        }

        /// <summary>Jumps to the end value; a tween with endless loops has no end and stays.</summary>
        public void Complete(bool withCallbacks = false)
        {
            if (killed || complete || loops < 0)
            {
                return;
            }
            completedLoops = loops - 1;
            position = duration;
            Finish(withCallbacks);
        }

        internal void Update(float deltaTime)
        {
            if (killed || complete)
            {
                return;
            }
            if (!ReferenceEquals(target, null) && target == null)
            {
                killed = true;
                return;
            }
            if (!started)
            {
                started = true;
                Startup();
            }
            position += deltaTime * timeScale;
            while (position >= duration && (loops < 0 || completedLoops < loops - 1))
            {
                if (duration <= 0f)
                {
                    break;
                }
                position -= duration;
                completedLoops++;
            }
            if (loops >= 0 && completedLoops >= loops - 1 && position >= duration)
            {
                position = duration;
                Finish(true);
                return;
            }
            Apply(Progress(duration <= 0f ? 1f : position / duration));
        }

        private void Finish(bool withCallbacks)
        {
            if (!started)
            {
                started = true;
                Startup();
            }
            Apply(Progress(1f));
            complete = true;
            if (withCallbacks && onComplete != null)
            {
                onComplete();
            }
            if (autoKill)
            {
                killed = true;
            }
        }

        /// <summary>Eased progress of the current loop; a Yoyo goes back on every second loop.</summary>
        private float Progress(float loopPosition)
        {
            if (loopType == LoopType.Yoyo && completedLoops % 2 == 1)
            {
                loopPosition = 1f - loopPosition;
            }
            return Evaluate(ease, loopPosition);
        }

        internal static float Evaluate(Ease ease, float t)
        {
            switch (ease)
            {
                case Ease.Linear: return t;
                case Ease.InSine: return 1f - (float)Math.Cos(t * Math.PI / 2);
                case Ease.OutSine: return (float)Math.Sin(t * Math.PI / 2);
                case Ease.InOutSine: return (float)(1 - Math.Cos(t * Math.PI)) / 2f;
                case Ease.InQuad: return t * t;
                case Ease.InOutQuad: return t < 0.5f ? 2f * t * t : 1f - 2f * (1f - t) * (1f - t);
                case Ease.InCubic: return t * t * t;
                case Ease.OutCubic: return 1f - (1f - t) * (1f - t) * (1f - t);
                case Ease.InOutCubic: return t < 0.5f ? 4f * t * t * t : 1f - 4f * (1f - t) * (1f - t) * (1f - t);
                default: return 1f - (1f - t) * (1f - t);
            }
        }
    }

    public abstract class Tweener : Tween
    {
        protected Tweener(float duration, UnityEngine.Object target) : base(duration, target)
        {
        }
    }

    /// <summary>A tweener of one value read by a getter and written by a setter.</summary>
    internal sealed class ValueTweener<T> : Tweener
    {
        private readonly Func<T> getter;
        private readonly Action<T> setter;
        private readonly Func<T, float, T> valueAt;
        private T start;

        /// <param name="valueAt">Value at progress t from the start value read at the first frame.</param>
        internal ValueTweener(UnityEngine.Object target, Func<T> getter, Action<T> setter, Func<T, float, T> valueAt, float duration)
            : base(duration, target)
        {
            this.getter = getter;
            this.setter = setter;
            this.valueAt = valueAt;
        }

        protected override void Startup()
        {
            start = getter();
        }

        protected override void Apply(float t)
        {
            setter(valueAt(start, t));
        }
    }
}
