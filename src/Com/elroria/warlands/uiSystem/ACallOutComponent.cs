using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Put on a UI element that opens a callout panel next to it; the screen holding it opens the
	/// panel named by CallOutPanelId on the callout layer.
	/// </summary>
	public abstract class ACallOutComponent : MonoBehaviour
	{
		public abstract string CallOutPanelId { get; }

		public RectTransform Anchor
		{
			get { return transform as RectTransform; }
		}

		/// <summary>
		/// A non-interactable element opens no callout.
		/// </summary>
		public bool Interactable { get; set; } = true;

		public void Activate()
		{
			if (Interactable == false)
				return;
			var screen = GetComponentInParent<AScreenView>();
			if (screen != null)
				screen.ActivateCallOut(this);
		}
	}
}
