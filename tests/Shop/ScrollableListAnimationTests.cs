using System.Reflection;
using com.elroria.warlands.uiSystem;
using UnityEngine;
using Xunit;

namespace Tests.Shop
{
	/// <summary>
	/// A scrollable list entry that expands and collapses: its parent grows and shrinks with it
	/// at once, and a play while the tween runs turns it back.
	/// </summary>
	public class ScrollableListAnimationTests
	{
		[Fact]
		public void TheParentGrowsAndShrinksWithTheEntry()
		{
			EngineLoop.Reset();
			try
			{
				var parent = (RectTransform)new GameObject("List").transform;
				parent.sizeDelta = new Vector2(100, 300);
				var entry = new GameObject("Entry");
				entry.SetActive(false);
				entry.transform.SetParent(parent, false);
				var animation = entry.AddComponent<ScrollableListAnimationComponent>();
				animation.AnimationDuration = 0.5f;
				foreach (var field in new[] { "minSize", "maxSize" })
					typeof(ResizeAnimationComponent).GetField(field, BindingFlags.Instance | BindingFlags.NonPublic).SetValue(animation, field == "minSize" ? 50f : 200f);
				entry.SetActive(true);
				EngineLoop.RunFrame();

				animation.PlayAnimation();
				Assert.Equal(450, parent.sizeDelta.y);
				EngineLoop.RunFrames(30);
				Assert.Equal(200, ((RectTransform)entry.transform).sizeDelta.y);

				animation.PlayAnimation();
				Assert.Equal(300, parent.sizeDelta.y);
				EngineLoop.RunFrame();
				animation.PlayAnimation();
				Assert.Equal(450, parent.sizeDelta.y);
				EngineLoop.RunFrames(30);
				Assert.Equal(200, ((RectTransform)entry.transform).sizeDelta.y);
			}
			finally
			{
				EngineLoop.Reset();
			}
		}
	}
}
