/*
 * Sends a LockDialogScrolling command with a two-element object array, the screen identifier at
 * index 0 and the IsLocked flag at index 1, then finishes.
 */
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Executes the TutorialActionType.LockDialogScrolling view command to lock or unlock a dialog's scrolling abilities
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Disables all ScrollableRects in the given screen.")]
	public class LockDialogScrollingAction : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;
		public FsmString ScreenUniqueIdentification;
		public FsmBool IsLocked;

		public override void OnEnter()
		{
			object[] parameter = new object[2];
			// Both the asset id and the unique id are passed here, unlike CloseDialogAction, which
			// drops an empty unique id.
			parameter[0] = new ScreenIdentifier(ScreenAssetIdentification.Value, ScreenUniqueIdentification.Value);
			parameter[1] = IsLocked.Value;
			manager.ExecuteActionCommand(TutorialActionType.LockDialogScrolling, parameter);
			Finish();
		}
	}
}
