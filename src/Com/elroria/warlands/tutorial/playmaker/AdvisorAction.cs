using com.elroria.warlands.tutorial.vos;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Shows the advisor, of the player's own faction, saying a text.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Shows the advisor with a text.")]
	public class AdvisorAction : PlaymakerTutorialFSMAction
	{
		public FsmString TextId;

		public override void OnEnter()
		{
			manager.ExecuteActionCommand(TutorialActionType.Advisor, new AdvisorVO(TextId.Value));
			Finish();
		}
	}
}
