using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.gameplay.location.view.camera;
using com.elroria.warlands.utils.helpers;
using UnityEngine;

namespace com.elroria.warlands.gameplay.worldmap
{
	/// <summary>
	/// The world map's camera: its object stands on the tile that the camera looks at, with the
	/// camera above it, and moves to the tile that MoveWorldMapCameraToPositionSignal names. After
	/// each move the camera status model gets the tiles in view, and when they changed the entry
	/// point asks the server for the objects around the new tile, so the map streams in as the
	/// camera goes. A swipe drags the map: the ground under the finger stays under it, and when the
	/// swipe ends the camera moves to the tile in the middle of the screen.
	/// </summary>
	public class WorldMapCameraView : GameCameraView
	{
		[Inject]
		public MoveWorldMapCameraToPositionSignal MoveWorldMapCameraToPositionSignal { get; set; }

		[Inject]
		public WorldMapCameraStatusModel WorldMapCameraStatusModel { get; set; }

		private Camera viewCamera;

		protected override void Awake()
		{
			base.Awake();
			viewCamera = GetComponentInChildren<Camera>();
			MoveWorldMapCameraToPositionSignal.AddListener(MoveTo);
		}

		protected override void OnDestroy()
		{
			MoveWorldMapCameraToPositionSignal.RemoveListener(MoveTo);
			base.OnDestroy();
		}

		protected override void WhilePanning(Gesture gesture)
		{
			if (gesture.touchCount == 1)
			{
				transform.position += gameCamera.RaycastPosition(gesture.position - gesture.swipeVector) - gameCamera.RaycastPosition(gesture.position);
				CameraMovedSignal.Dispatch();
			}
		}

		protected override void ReleasePanning(Gesture gesture)
		{
			IntVector2 tile = WorldMapHelper.UnityPositionToHexCoordinate(transform.position);
			MoveTo(tile);
			Debug.Log(name + ": camera at tile " + tile.x + "," + tile.y);
		}

		private void MoveTo(IntVector2 position)
		{
			transform.position = position.HexCoordinateToUnityPosition(TilePositionType.Center);
			WorldMapCameraStatusModel.VisibleRect = CameraTools.CalculateVisibleRect(viewCamera);
			WorldMapViewEntryPoint entryPoint = FindObjectOfType<WorldMapViewEntryPoint>();
			if (WorldMapCameraStatusModel.IsVisibleRectDifferent && entryPoint != null)
			{
				entryPoint.RequestSmallViewNetworkUpdate(position);
			}
			CameraMovedSignal.Dispatch();
		}
	}
}
