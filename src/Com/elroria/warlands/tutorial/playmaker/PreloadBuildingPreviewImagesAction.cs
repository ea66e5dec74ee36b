using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Executes TutorialActionType.PreloadBuildingPreviewImages to fire the command for the controller.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Preloads building preview images.")]
	public class PreloadBuildingPreviewImagesAction : PlaymakerTutorialFSMAction
	{
		public FsmInt QuarryLevel1ItemID;

		public override void OnEnter()
		{
			// The item id is passed unchanged; the action finishes without waiting for the images
			// to load.
			manager.ExecuteActionCommand(TutorialActionType.PreloadBuildingPreviewImages, QuarryLevel1ItemID.Value);
			Finish();
		}
	}
}
