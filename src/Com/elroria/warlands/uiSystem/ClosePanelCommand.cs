/*
 * Removes one panel from the panel model and dispatches PanelRemovedFromModelSignal with the
 * removed entry. Nothing happens while the panel's asset is still loading, or when the model
 * returns null for the identifier.
 */
using com.elroria.warlands.network.lockSystem.model;
using strange.extensions.command.impl;

namespace com.elroria.warlands.uiSystem
{
	public class ClosePanelCommand : Command
	{
		#region Injection

		[Inject]
		public ScreenIdentifier PanelIdParameter { private get; set; }

		[Inject]
		public PanelModel PanelModel { private get; set; }

		[Inject]
		public LockSystemModel LockSystemModel { private get; set; }

		[Inject]
		public PanelRemovedFromModelSignal PanelRemovedFromModelSignal { private get; set; }

		#endregion

		public override void Execute()
		{
			if( LockSystemModel.ContainsCustomLock( network.lockSystem.CustomLockReason.LoadingAsset, PanelIdParameter.AssetId ) )
				return;
			var panel = PanelModel.Remove( PanelIdParameter );
			if( panel != null )
				PanelRemovedFromModelSignal.Dispatch( panel );
		}
	}
}
