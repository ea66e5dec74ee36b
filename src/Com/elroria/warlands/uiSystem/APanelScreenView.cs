using com.elroria.warlands.uiSystem.events;
using UnityEngine;

namespace com.elroria.warlands.uiSystem
{
	/// <summary>
	/// Base of panel views. A panel with a canvas group fades out while the camera moves (or while
	/// fading is forced) and fades back in afterwards.
	/// </summary>
	public abstract class APanelScreenView : AScreenView
	{
		[Header("APanelScreenView")]
		[SerializeField]
		private bool deactiveOnDialogOpen;

		[SerializeField]
		private float fadedAlpha = 0f;

		[SerializeField]
		private float fadeInDelay = 0.5f;

		private CanvasGroup canvasGroup;
		private float lastFadeOutTime = float.MinValue;

		/// <summary>
		/// Seconds left for a panel that counts its own fading down in CheckForFading (the world
		/// map indicators); the base class does not use it.
		/// </summary>
		protected float counterToFadeIn;

		/// <summary>
		/// True hides the panel while a full-screen dialog is on screen.
		/// </summary>
		public bool DeactiveOnDialogOpen
		{
			get { return deactiveOnDialogOpen; }
		}

		public bool HasCanvasGroup
		{
			get { return canvasGroup != null; }
		}

		public bool ForcedFadeOut { get; set; }

		public GenericEvent UpdatedEvent { get; set; }

		protected override void Awake()
		{
			canvasGroup = GetComponent<CanvasGroup>();
			base.Awake();
		}

		public void FadeOut()
		{
			lastFadeOutTime = Time.time;
			if (canvasGroup != null)
				canvasGroup.alpha = fadedAlpha;
		}

		public virtual void Update()
		{
			CheckForFading();
			UpdatedEvent.Fire();
		}

		protected virtual void LateUpdate()
		{
		}

		/// <summary>
		/// Fades back in once no fade-out was asked for during the delay, unless it is forced.
		/// </summary>
		protected virtual void CheckForFading()
		{
			if (canvasGroup == null || ForcedFadeOut)
				return;
			if (Time.time - lastFadeOutTime >= fadeInDelay)
				canvasGroup.alpha = 1f;
		}
	}
}
