/*
 * Registers the lock system. It binds the shared LockSystemModel and the reset signal as
 * singletons, and it binds lock-update and custom-lock signals to their commands.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.lockSystem.model;
using com.elroria.warlands.network.lockSystem.signal;
using com.elroria.warlands.network.locking.controller;
using strange.extensions.command.api;
using strange.extensions.injector.api;

namespace com.elroria.warlands.network.lockSystem.config
{
	public class LockSystemConfigCommand : AGameplayConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			// The base bindings run first, and then this config adds its own.
			base.SetupBindings(injectionBinder);

			this.BindSingleton<LockSystemModel>(injectionBinder);
			this.BindSingleton<ResetLockSystemSignal>(injectionBinder);
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);

			commandBinder.Bind<LocksUpdatedSignal>().To<LocksUpdatedCommand>();
			// CustomLockCommand dispatches LocksUpdatedSignal after it changes the model, which
			// runs LocksUpdatedCommand.
			commandBinder.Bind<CustomLockSignal>().To<CustomLockCommand>();
		}
	}
}
