using System.Collections.Generic;
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Executes the TutorialActionType.OpenDialog view command. To send a UI element to our dialog management system
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Opens a dialog.")]
	public class OpenDialogAction : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;
		public FsmString ScreenUniqueIdentification;
		public DialogPriority Priority;
		public override void OnEnter()
		{
			// The dialog descriptor must come first and the priority second.
			List<object> parameter = new List<object>()
			{
			new OpenDialogVO(new ScreenIdentifier(ScreenAssetIdentification.Value, ScreenUniqueIdentification.Value)),
				Priority
			};
			manager.ExecuteActionCommand(TutorialActionType.OpenDialog, parameter);
			Finish();
		}
	}
}
