using System;
using System.Collections.Generic;
using com.elroria.warlands.gameplay.cameras.component;
using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.input;
using strange.extensions.mediation.impl;
using UnityEngine;

namespace com.elroria.warlands.gameplay.cameras.view
{
	/// <summary>
	/// The scene object that holds a scene's game camera (the location's or the world map's). The
	/// camera's object starts inactive, because its component reads its Camera when it wakes: once
	/// injected, this sets the camera up, activates it and makes it the active game camera. It
	/// registers the camera's handlers for the input manager's GameCameras set (a touch stops the
	/// camera, a swipe pans, a pinch zooms and springs back inside the limits when it ends, a double
	/// tap zooms in or back), which take no input while SwitchCameraControlSignal has switched the
	/// control off; ChangeCameraZoomSignal zooms the camera. When the camera comes to rest after a
	/// move, CameraMovedSignal has gone out at each step and its place is logged.
	/// </summary>
	public class GameCameraView : View
	{
		[SerializeField]
		protected AGameCameraComponent gameCamera;

		[Inject]
		public IGameCameraProvider GameCameraProvider { get; set; }

		[Inject]
		public ActiveCameraChangedSignal ActiveCameraChangedSignal { get; set; }

		[Inject]
		public IInputManager InputManager { get; set; }

		[Inject]
		public SwitchCameraControlSignal SwitchCameraControlSignal { get; set; }

		[Inject]
		public ChangeCameraZoomSignal ChangeCameraZoomSignal { get; set; }

		[Inject]
		public CameraMovedSignal CameraMovedSignal { get; set; }

		private Dictionary<Touches, Action<Gesture>> handlers;
		private int movedFrame = -1;

		protected override void Awake()
		{
			base.Awake();
			gameCamera.SetUpCamera();
			gameCamera.Activate();
			GameCameraProvider.ActiveGameCameraComponent = gameCamera;
			GameCameraProvider.IsControlledByInput = true;
			ActiveCameraChangedSignal.Dispatch();

			handlers = new Dictionary<Touches, Action<Gesture>>
			{
				{ Touches.TouchStart, WhenControlled(gameCamera.StopMovement) },
				{ Touches.Swipe, WhenControlled(WhilePanning) },
				{ Touches.SwipeEnd, WhenControlled(ReleasePanning) },
				{ Touches.Pinch, WhenControlled(gameCamera.InputWhileZooming) },
				{ Touches.PinchEnd, WhenControlled(gameCamera.InputReleaseZoom) },
				{ Touches.DoubleTap, WhenControlled(gameCamera.InputDoubleTapZoom) }
			};
			foreach (KeyValuePair<Touches, Action<Gesture>> handler in handlers)
			{
				InputManager.AddAction(ActionSet.GameCameras, handler.Key, handler.Value);
			}
			InputManager.SetDirty();
			SwitchCameraControlSignal.AddListener(SwitchCameraControl);
			ChangeCameraZoomSignal.AddListener(gameCamera.ZoomTo);
			gameCamera.CameraMoved += OnCameraMoved;
		}

		protected override void OnDestroy()
		{
			foreach (KeyValuePair<Touches, Action<Gesture>> handler in handlers)
			{
				InputManager.RemoveAction(ActionSet.GameCameras, handler.Key, handler.Value);
			}
			SwitchCameraControlSignal.RemoveListener(SwitchCameraControl);
			ChangeCameraZoomSignal.RemoveListener(gameCamera.ZoomTo);
			gameCamera.CameraMoved -= OnCameraMoved;
			base.OnDestroy();
		}

		protected virtual void WhilePanning(Gesture gesture)
		{
			gameCamera.InputWhilePanning(gesture);
		}

		protected virtual void ReleasePanning(Gesture gesture)
		{
			gameCamera.InputReleasePanning(gesture);
		}

		private Action<Gesture> WhenControlled(Action<Gesture> handler)
		{
			return gesture =>
			{
				if (GameCameraProvider.IsControlledByInput)
				{
					handler(gesture);
				}
			};
		}

		private void SwitchCameraControl(bool controlled)
		{
			GameCameraProvider.IsControlledByInput = controlled;
		}

		private void OnCameraMoved()
		{
			movedFrame = Time.frameCount;
			CameraMovedSignal.Dispatch();
		}

		private void LateUpdate()
		{
			if (movedFrame >= 0 && movedFrame < Time.frameCount)
			{
				movedFrame = -1;
				Debug.Log(name + ": camera at " + gameCamera.transform.position + ", zoom " + gameCamera.CurrentZoom.ToString("F1", System.Globalization.CultureInfo.InvariantCulture));
			}
		}
	}
}
