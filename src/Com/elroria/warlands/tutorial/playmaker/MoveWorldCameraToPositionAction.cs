/*
 * Packs the X and Y coordinates into an IntVector2 and sends it with ZoomLevel and the DoZoom flag
 * as a WorldCameraPosition command, then finishes in the same frame.
 */
using com.elroria.warlands.gameplay.cameras.enums;
using com.elroria.warlands.utils.helpers;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Executes the TutorialActionType.WorldCameraPosition command to move the worldmap camera to a given coordinate.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Moves the worldmap camera to a given coordinate.")]
	public class MoveWorldCameraToPositionAction : PlaymakerTutorialFSMAction
	{
		public FsmInt XCoordinate;
		public FsmInt YCoordinate;
		public FsmBool DoZoom;
		public CameraZoomState ZoomLevel;

		/// <summary>
		/// Gives ZoomLevel a DefaultZoom starting value, since a plain enum field would otherwise
		/// hold its zero value.
		/// </summary>
		public override void Reset()
		{
			base.Reset();
			ZoomLevel = CameraZoomState.DefaultZoom;
		}

		public override void OnEnter()
		{
			manager.ExecuteActionCommand(TutorialActionType.WorldCameraPosition,
				new object[] {new IntVector2(XCoordinate.Value, YCoordinate.Value), ZoomLevel, DoZoom.Value});
			Finish();
		}
	}
}
