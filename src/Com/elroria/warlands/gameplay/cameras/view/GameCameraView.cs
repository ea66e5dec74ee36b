using com.elroria.warlands.gameplay.cameras.component;
using com.elroria.warlands.gameplay.cameras.signal;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.cameras.view
{
	/// <summary>
	/// The scene object that holds a scene's game camera (the location's or the world map's). The
	/// camera's object starts inactive, because its component reads its Camera when it wakes: once
	/// injected, this sets the camera up, activates it and makes it the active game camera.
	/// </summary>
	public class GameCameraView : View
	{
		[SerializeField]
		private AGameCameraComponent gameCamera;

		[Inject]
		public IGameCameraProvider GameCameraProvider { get; set; }

		[Inject]
		public ActiveCameraChangedSignal ActiveCameraChangedSignal { get; set; }

		protected override void Awake()
		{
			base.Awake();
			gameCamera.SetUpCamera();
			gameCamera.Activate();
			GameCameraProvider.ActiveGameCameraComponent = gameCamera;
			ActiveCameraChangedSignal.Dispatch();
		}
	}
}
