using System.Collections.Generic;
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Updates the tutorial Ui controller to turn off the show the pointer.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Hides all arrows in the screen.")]
	public class IndicatorArrowOffAction : PlaymakerTutorialFSMAction
	{
		public override void OnEnter()
		{
			// An empty list is passed because the command takes no arguments here.
			manager.ExecuteActionCommand(TutorialActionType.IndicatorArrowOff, new List<object>());
			Finish();
		}
	}
}
