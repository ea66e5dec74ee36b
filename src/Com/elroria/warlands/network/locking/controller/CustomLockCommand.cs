/*
 * Adds or removes a custom lock in the shared LockSystemModel, depending on the injected bool. It
 * then dispatches LocksUpdatedSignal so the lock panel and the input block follow the new state.
 */
using com.elroria.warlands.network.lockSystem;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lockSystem.signal;
using strange.extensions.command.impl;

namespace com.elroria.warlands.network.locking.controller
{
	public class CustomLockCommand : Command
	{
		[Inject]
		public CustomLockReason CustomLockReasonParameter { private get; set; }
		[Inject]
		public bool IsAddParameter { private get; set; }
		[Inject]
		public string CustomStringParameter { private get; set; }

		[Inject]
		public LockSystemModel LockSystemModel { private get; set; }

		[Inject]
		public LocksUpdatedSignal LocksUpdatedSignal { private get; set; }

		public override void Execute()
		{
			if (IsAddParameter)
			{
				LockSystemModel.Add(CustomLockReasonParameter, CustomStringParameter);
			}
			else
			{
				LockSystemModel.RemoveCustomLock(CustomLockReasonParameter, CustomStringParameter);
			}
			// The signal is dispatched after both an add and a remove, even if the model did not
			// change.
			LocksUpdatedSignal.Dispatch();
		}
	}
}
