/*
 * Tweens this object's scale to EndValue over AnimationDuration and reports completion through
 * OnComplete. Skip and Complete both jump straight to the end, and the true argument also fires
 * the callbacks.
 */
using DG.Tweening;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
    [AddComponentMenu("Animation/Scale")]
    public class ScaleAnimationComponent : AAnimationComponent
    {
        [SerializeField]
        private Vector3 endValue;

        public Vector3 EndValue
        {
            get {return this.endValue; }
            set {this.endValue=value; }
        }

        protected override void Play()
        {
            Tween = transform.DOScale(endValue, AnimationDuration).OnComplete(OnComplete);
        }

        protected override void Skip()
        {
            Tween.Complete(true);
        }

        protected override void Complete()
        {
            Tween.Complete(true);
        }
    }
}
