/*
 * Sends the manager a ResetFilters command with an empty parameter list and finishes at once, so
 * the filters are reset once each time the state is entered.
 */
using System.Collections.Generic;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{

	/// <summary>
	/// Executes the TutorialActionType.ResetFilters command.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Resets soldier/tool filters.")]
	public class ResetMilitaryFiltersAction : PlaymakerTutorialFSMAction
	{
		public override void OnEnter()
		{
			manager.ExecuteActionCommand(TutorialActionType.ResetFilters, new List<object>());
			Finish();
		}
	}
}
