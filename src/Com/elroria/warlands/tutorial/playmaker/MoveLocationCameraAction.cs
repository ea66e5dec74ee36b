using com.elroria.warlands.gameplay.cameras.enums;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Executes TutorialActionType.LocationCameraPosition to move the location camera to a given world position
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Move the location camera to a specific position")]
	public class MoveLocationCameraAction : PlaymakerTutorialFSMAction
	{
		public FsmVector3 Position;
		public CameraZoomState ZoomLevel;

		public override void OnEnter()
		{

			// The command reads position first, then zoom level.
			manager.ExecuteActionCommand(TutorialActionType.LocationCameraPosition,
				new object[] { Position.Value, ZoomLevel });
			Finish();
		}
	}
}
