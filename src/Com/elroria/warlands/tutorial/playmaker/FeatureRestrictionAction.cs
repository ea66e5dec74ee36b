/*
 * Sends the manager a FeatureRestriction command carrying a two-item list, Feature first and the
 * Allowed value second, and finishes in the same frame, so the restriction is applied once per
 * state entry.
 */
using System.Collections.Generic;
using com.elroria.warlands.restriction;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Shows an arrow indicating a screeen component.")]
	public class FeatureRestrictionAction : PlaymakerTutorialFSMAction
	{
		public RestrictableFeature Feature;
		public FsmBool Allowed;

		public override void OnEnter()
		{
			List<object> list = new List<object>
			{
				Feature,
				Allowed.Value
			};

			manager.ExecuteActionCommand(TutorialActionType.FeatureRestriction, list);
			Finish();
		}
	}
}
