using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Used by tutorial guards, where it tells the controller that it should start the guarded tutorial
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Used by a tutorial guard when the conditions are met and the guarded tutorial should be started")]
	public class GuardStartTutorialAction : PlaymakerTutorialFSMAction
	{
		public FsmBool RegisterGuardIdAsFinished;
		public FsmBool IsEmptyGuard;

		/// <summary>
		/// Runs on the first update after entry rather than in OnEnter, delaying the guard result
		/// by one frame.
		/// </summary>
		public override void OnUpdate()
		{
			Finish();
			controller.GuardFinished(RegisterGuardIdAsFinished.Value, IsEmptyGuard.Value);
		}
	}
}
