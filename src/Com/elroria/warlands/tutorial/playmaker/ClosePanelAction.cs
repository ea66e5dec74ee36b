using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Executes the TutorialActionType.ClosePanel command by given UI screen asset identification string
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Close a panel.")]
	public class ClosePanelAction : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;
		public FsmString ScreenUniqueIdentification;
		public override void OnEnter()
		{
			// Both ids are always passed, even when the unique id is empty.
			manager.ExecuteActionCommand(TutorialActionType.ClosePanel,
                new ScreenIdentifier(ScreenAssetIdentification.Value, ScreenUniqueIdentification.Value));
			// Finishes right away; the panel state is not confirmed.
			Finish();
		}
	}
}
