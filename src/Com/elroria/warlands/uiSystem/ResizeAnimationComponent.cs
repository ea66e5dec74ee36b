using DG.Tweening;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
    /// <summary>
    /// Expands or collapses the height of its RectTransform between minSize and maxSize. Each Play
    /// goes to the other size; a Play while the tween still runs turns it back to the size it came
    /// from. isExpanded changes when a tween reaches its end.
    /// </summary>
    [AddComponentMenu("Animation/Resize")]
    public class ResizeAnimationComponent : AAnimationComponent
    {
        [SerializeField]
        protected float minSize;

        [SerializeField]
        protected float maxSize;

        [SerializeField]
        protected bool isExpanded;

        private RectTransform rectTransform;
        private bool expanding;

        protected bool IsPlaying
        {
            get { return Tween != null && !Tween.IsComplete(); }
        }

        protected virtual void Awake()
        {
            rectTransform = GetComponent<RectTransform>();
        }

        protected override void Play()
        {
            expanding = IsPlaying ? !expanding : !isExpanded;
            if (Tween != null)
            {
                Tween.Kill();
            }
            Tween = rectTransform.DOSizeDelta(new Vector2(rectTransform.sizeDelta.x, expanding ? maxSize : minSize), AnimationDuration).OnComplete(OnComplete);
        }

        protected override void Skip()
        {
            Tween.Complete(true);
        }

        protected override void Complete()
        {
            Tween.Complete(true);
        }

        protected override void OnComplete()
        {
            isExpanded = expanding;
        }
    }
}
