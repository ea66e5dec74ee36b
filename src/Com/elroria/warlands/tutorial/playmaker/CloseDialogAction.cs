/*
 * Builds a screen identifier and hands it to the manager as a CloseDialog command, then finishes
 * immediately.
 */
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Executes the TutorialActionType.CloseDialog command to close a given dialog
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Closes a dialog.")]
	public class CloseDialogAction : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;
		public FsmString ScreenUniqueIdentification;

		public override void OnEnter()
		{
			ScreenIdentifier identifier;
			// A null or empty unique id falls back to the identifier built from the asset id only;
			// otherwise both ids are passed.
			if (string.IsNullOrEmpty(ScreenUniqueIdentification.Value))
			{
				identifier = new ScreenIdentifier(ScreenAssetIdentification.Value);
			}
			else
			{

				identifier = new ScreenIdentifier(ScreenAssetIdentification.Value, ScreenUniqueIdentification.Value);
			}

			manager.ExecuteActionCommand(TutorialActionType.CloseDialog, identifier);
			Finish();
		}
	}
}
