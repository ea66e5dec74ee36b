/*
 * Fires IfDialogOpened when the panel model reader contains a screen built from
 * ScreenAssetIdentification, and nothing otherwise. It checks once on entry and keeps checking per
 * frame only when EveryFrame is set.
 */
using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{

	/// <summary>
	/// Checks if a panel is open and fires IfDialogOpen accordingly.
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Checks if a panel is opened at the moment")]
	public class CheckPanelOpenAction : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;
		public FsmBool EveryFrame;

		private IPanelModelReader panelModelReader;

		public FsmEvent IfDialogOpened;

		public override void OnEnter()
		{
			if(panelModelReader == null)
			{
				panelModelReader = manager.GetInjectedSingleton<IPanelModelReader>();
			}
			CheckPanel();
			
			if(EveryFrame.Value == false)
			{
				Finish();
			}
		}

		public override void OnUpdate()
		{
			CheckPanel();
		}

		private void CheckPanel()
		{
			// The identifier is rebuilt from the asset id alone on every check, so a changed
			// variable value is picked up on the next frame.
			ScreenIdentifier identifier = new ScreenIdentifier(ScreenAssetIdentification.Value);
			if(panelModelReader.Contains(identifier))
			{
				Fsm.Event(IfDialogOpened);
			}
		}
	}
}
