/*
 * Removes every panel with the given asset name from the panel model and dispatches
 * PanelRemovedFromModelSignal once per removed panel, in list order; an empty result dispatches
 * nothing.
 */
using System.Collections.Generic;
using strange.extensions.command.impl;

namespace com.elroria.warlands.uiSystem
{
	public class ClosePanelsByTypeCommand : Command
	{
		#region Injection

		[Inject]
		public string PanelAssetName { private get; set; }

		[Inject]
		public PanelModel PanelModel { private get; set; }

		[Inject]
		public PanelRemovedFromModelSignal PanelRemovedFromModelSignal { get; set; }

		#endregion

		public override void Execute()
		{
			List<OpenPanelVO> removed = PanelModel.RemoveByType( PanelAssetName );
			if( removed.Count > 0 )
			{
				foreach( OpenPanelVO panel in removed )
				{
					PanelRemovedFromModelSignal.Dispatch( panel );
				}
			}
		}
	}
}
