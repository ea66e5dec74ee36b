using com.elroria.warlands.gameplay.cameras.signal;
using com.elroria.warlands.gameplay.cameras.view;
using com.elroria.warlands.utils.helpers;

namespace com.elroria.warlands.gameplay.worldmap
{
	/// <summary>
	/// The world map's camera: its object stands on the tile that the camera looks at, with the
	/// camera above it, and moves to the tile that MoveWorldMapCameraToPositionSignal names.
	/// </summary>
	public class WorldMapCameraView : GameCameraView
	{
		[Inject]
		public MoveWorldMapCameraToPositionSignal MoveWorldMapCameraToPositionSignal { get; set; }

		[Inject]
		public CameraMovedSignal CameraMovedSignal { get; set; }

		protected override void Awake()
		{
			base.Awake();
			MoveWorldMapCameraToPositionSignal.AddListener(MoveTo);
		}

		protected override void OnDestroy()
		{
			MoveWorldMapCameraToPositionSignal.RemoveListener(MoveTo);
			base.OnDestroy();
		}

		private void MoveTo(IntVector2 position)
		{
			transform.position = position.HexCoordinateToUnityPosition(TilePositionType.Center);
			CameraMovedSignal.Dispatch();
		}
	}
}
