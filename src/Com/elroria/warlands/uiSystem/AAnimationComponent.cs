using DG.Tweening;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
    /// <summary>
    /// Base of the tween animations on a game object. Play starts the tween and keeps it in Tween;
    /// Skip and Complete cut it short. PlayAnimation is null until the component has started, then
    /// runs Play.
    /// </summary>
    public abstract class AAnimationComponent : MonoBehaviour
    {
        [SerializeField]
        private float animationDuration;

        public float AnimationDuration
        {
            get { return animationDuration; }
            set { animationDuration = value; }
        }

        protected Tween Tween { get; set; }

        public TweenAnimationDelegate PlayAnimation { get; private set; }

        protected virtual void Start()
        {
            PlayAnimation = Play;
        }

        protected abstract void Play();

        protected abstract void Skip();

        protected abstract void Complete();

        /// <summary>
        /// Called by the tween when it reaches its end. The finished tween stays in Tween, so a
        /// later Skip or Complete finds it and does nothing.
        /// </summary>
        protected virtual void OnComplete()
        {
        }
    }
}
