/*
 * A resize animation that also changes the height of the nearest RectTransform above it, by the
 * max/min size difference, before the base resize runs.
 */
using System;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	[AddComponentMenu("Animation/ScrollableListResize")]
	public class ScrollableListAnimationComponent : ResizeAnimationComponent
	{
		private RectTransform parentRectTransform;

		protected override void Awake ()
		{
			// GetComponentInParent also checks the parent itself, so the parent's own
			// RectTransform wins. The check comes before base.Awake, so a failure leaves the base
			// uninitialised.
			parentRectTransform = transform.parent.GetComponentInParent<RectTransform>();
			if(!parentRectTransform)
			{
				throw new Exception(name+"parent object has not a rect transform. it must be a child of a canvas");
			}
			base.Awake ();
		}

		protected override void Play()
		{
			//calculating the delta to the canvas
			//also the parents height must be resized
			float fromHeight;
			// Example: minSize 100, maxSize 300, no tween playing and isExpanded true give
			// fromHeight -200, so the parent shrinks by 200 units.
			if(Tween!=null && IsPlaying)
			{
				fromHeight = maxSize-minSize;
			}
			else
			{
				fromHeight = minSize-maxSize;
			}
		parentRectTransform.sizeDelta += Vector2.up*(isExpanded ? fromHeight : -fromHeight);

			base.Play ();
		}
	}
}
