using com.elroria.warlands.gameplay.cameras.component;
using UnityEngine;

namespace com.elroria.warlands.gameplay.cameras.view
{
	/// <summary>
	/// The game camera that is active in the current scene (location or world map), set by the
	/// scene that owns it; null until one is set.
	/// </summary>
	public class GameCameraProvider : IGameCameraProvider, IGameCameraProviderReader
	{
		public AGameCameraComponent ActiveGameCameraComponent { get; set; }

		public float ZoomPercent { get; set; }

		public Camera ActiveGameCamera
		{
			get { return ActiveGameCameraComponent != null ? ActiveGameCameraComponent.Camera : null; }
		}

		public bool IsControlledByInput { get; set; }

		public void ResetCameraHasBeenActive()
		{
			if (ActiveGameCameraComponent != null)
			{
				ActiveGameCameraComponent.ResetCameraHasBeenActive();
			}
		}
	}
}
