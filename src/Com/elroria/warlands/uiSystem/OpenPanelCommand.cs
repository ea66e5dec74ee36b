/*
 * Command that opens a panel by storing its OpenPanelVO in PanelModel. A new id is added and
 * announced with PanelAddedToModelSignal. An id already present gets its contents replaced, and
 * PanelContentUpdatedSignal is dispatched with the id.
 */
using System;
using com.elroria.warlands.uiSystem;
using strange.extensions.command.impl;
using strange.extensions.injector;

namespace com.elroria.warlands.uiSystem
{
	public class OpenPanelCommand : Command
	{
		[Inject]
		public OpenPanelVO OpenPanelVO { private get; set; }

		[Inject]
		public PanelModel PanelModel { private get; set; }

		[Inject]
		public PanelAddedToModelSignal PanelAddedToModelSignal { private get; set; }

		[Inject]
		public PanelContentUpdatedSignal PanelContentUpdatedSignal { private get; set; }

		public override void Execute()
		{

			if(PanelModel.Contains(OpenPanelVO.Id) == false)
			{
				PanelModel.Add(OpenPanelVO);

				PanelAddedToModelSignal.Dispatch(OpenPanelVO);
			}
			else
			{
				PanelModel.ReplaceContents(OpenPanelVO);
				PanelContentUpdatedSignal.Dispatch(OpenPanelVO.Id);
			}
		}
	}
}
