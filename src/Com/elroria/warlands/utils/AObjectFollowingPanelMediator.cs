/*
 * Base mediators for panels whose view follows an object on screen. On open they give the view the
 * active game camera, set up its root transform and then run the subclass hook. While open they
 * listen for camera changes so the view keeps tracking the current camera, and they stop listening
 * on close. The one-parameter variant is for panels that take no screen properties.
 */
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.utils
{
	/// <summary>
	/// Fixes the properties type to NullScreenProperties and seals the properties update as a
	/// no-op, so subclasses only supply the view type.
	/// </summary>
	public abstract class AObjectFollowingPanelMediator<TView> : AObjectFollowingPanelMediator<TView,NullScreenProperties>
		where TView : AObjectFollowingPanelView 
	{
		protected override sealed void OnPropertiesUpdate ()
		{
		}
	}

	public abstract class AObjectFollowingPanelMediator<TView,TProperties> : APanelMediator<TView,TProperties> 
		where TView : AObjectFollowingPanelView 
		where TProperties : IScreenPropertiesVO
	{
		[Inject]
		public IGameCameraProviderReader GameCameraProviderReader
		{
			private get;
			set;
		}

		[Inject]
		public ActiveCameraChangedSignal ActiveCameraChangedSignal
		{
			protected get;
			set;
		}

		protected override sealed void OnOpen ()
		{
			// Subscribing before the first camera assignment means a camera change during setup
			// still reaches the view.
			ActiveCameraChangedSignal.AddListener (OnActiveCameraChanged);
			View.LookUpCamera = GameCameraProviderReader.ActiveGameCamera;
			View.SetupRootTransform ();
			OnPanelOpen ();
		}

		protected abstract void OnPanelOpen ();

		/// <summary>
		/// Subclasses that override OnClose must call this base version, or the camera listener
		/// stays registered after the panel closes.
		/// </summary>
		protected override void OnClose ()
		{
			ActiveCameraChangedSignal.RemoveListener (OnActiveCameraChanged);
		}

		protected void OnActiveCameraChanged ()
		{
			View.LookUpCamera = GameCameraProviderReader.ActiveGameCamera;
		}
	}
}
