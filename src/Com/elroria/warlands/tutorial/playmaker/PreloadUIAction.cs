using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Executes TutorialActionType.PreloadUI to fire the command for the controller.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Preloads a dialog asset.")]
	public class PreloadUIAction : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;

		public override void OnEnter()
		{
			// Only the asset id is sent; loading is not awaited.
			manager.ExecuteActionCommand(TutorialActionType.PreloadUI, ScreenAssetIdentification.Value);
			Finish();
		}
	}
}
