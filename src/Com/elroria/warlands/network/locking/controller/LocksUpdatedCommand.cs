/*
 * Keeps the lock panel and input in step with the lock model. While any lock exists, the LockPanel
 * is shown on the priority layer and input is blocked. With no locks, the panel is closed and
 * input is unblocked.
 */
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.gameplay.input;
using strange.extensions.command.impl;
using com.elroria.warlands.uiSystem;

namespace com.elroria.warlands.network.locking.controller
{
	public class LocksUpdatedCommand : Command
	{
		[Inject]
		public LockSystemModel LockSystemModel { private get; set; }

		[Inject]
		public IPanelModelReader PanelModelReader { private get; set; }

		[Inject]
		public IInputManager InputManager { private get; set; }

		[Inject]
		public OpenPanelSignal OpenPanelSignal { private get; set; }

		[Inject]
		public ClosePanelSignal ClosePanelSignal { private get; set; }

		public override void Execute()
		{
			ScreenIdentifier screenId = new ScreenIdentifier("LockPanel", "Default");
			if (LockSystemModel.HasLocks)
			{
				// This check means repeated updates while locks are held do not open a second
				// panel.
				if (!PanelModelReader.Contains(screenId))
				{
					OpenPanelSignal.Dispatch(new OpenPanelVO(screenId, PanelLayerEnum.PriorityPanels));
				}
				InputManager.BlockInput = true;
			}
			else
			{
				// The close is dispatched whether or not the panel is currently open.
				ClosePanelSignal.Dispatch(screenId);
				InputManager.BlockInput = false;
			}
		}
	}
}
