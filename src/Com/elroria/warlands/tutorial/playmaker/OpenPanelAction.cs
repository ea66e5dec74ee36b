using com.elroria.warlands.uiSystem;
using HutongGames.PlayMaker;

namespace com.elroria.warlands.tutorial.playmaker
{
	/// <summary>
	/// Executes the TutorialActionType.OpenPanel command.
	/// Need name of the screen asset for additional information
	/// </summary>
	[ActionCategory("LOH-Tutorial")]
	[Tooltip("Opens a panel.")]
	public class OpenPanelAction : PlaymakerTutorialFSMAction
	{
		public FsmString ScreenAssetIdentification;
		public FsmString ScreenUniqueIdentification;
		public PanelLayerEnum Order;
		public override void OnEnter()
		{
			// The layer order travels inside the value object with the identifier.
			manager.ExecuteActionCommand(TutorialActionType.OpenPanel,
				new OpenPanelVO(new ScreenIdentifier(ScreenAssetIdentification.Value, ScreenUniqueIdentification.Value),
					Order));
			Finish();
		}
	}
}
