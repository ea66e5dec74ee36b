/*
 * PlayMaker action that hides the advisor through the manager's AdvisorOff command and then
 * finishes at once.
 */
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Hides the advisor.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Hides the advisor.")]
	public class AdvisorOffAction : PlaymakerTutorialFSMAction
	{
		public override void OnEnter()
		{
			// AdvisorOff carries no payload, so null is passed.
			manager.ExecuteActionCommand(TutorialActionType.AdvisorOff, null);
			Finish();
		}
	}
}
