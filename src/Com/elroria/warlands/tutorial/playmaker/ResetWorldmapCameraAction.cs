using com.elroria.warlands.gameplay.cameras.view;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Resets the worldmap camera to being inactive - allows us to transition back from tutorials into the dash-button triggered zoom-action
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Resets the worldmap camera to being inactive")]
	public class ResetWorldmapCameraAction : PlaymakerTutorialFSMAction
	{
		public override void OnEnter()
		{
			IGameCameraProvider gameCameraModel = manager.GetInjectedSingleton<IGameCameraProvider>();
			// This clears the camera's active flag so the normal zoom behaviour can take over
			// again after the tutorial.
			gameCameraModel.ResetCameraHasBeenActive();

			Finish();
		}
	}
}
