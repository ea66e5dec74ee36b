/*
 * Shakes this object's position for AnimationDuration with strength on all three axes, 10 vibrato,
 * 90 randomness and no snapping, then calls OnComplete.
 */
using DG.Tweening;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	[AddComponentMenu("Animation/Shake")]
	public class ShakeAnimationComponent : AAnimationComponent
	{
		[SerializeField]
		[Tooltip("the strengh of the shaking")]
		private float strength;

		protected override void Play()
		{
			Tween = transform.DOShakePosition(AnimationDuration, Vector3.one*strength, 10, 90, false).OnComplete(OnComplete);
		}

		protected override void Skip()
		{
			Tween.timeScale = Tween.Duration(true) - Tween.Elapsed(true) * 2;
		}

		protected override void Complete()
		{
			// Jumps to the end and fires the tween's callbacks.
			Tween.Complete(true);
		}
	}
}
