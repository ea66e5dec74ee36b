/*
 * Wires maintenance: MaintenanceStartedSignal runs ShowMaintenanceCommand, while
 * MaintenanceEndedSignal is only bound as a shared instance.
 */
using com.elroria.warlands.maintenance.controller;
using com.elroria.warlands.maintenance.signal;
using com.elroria.warlands.startup.strange;
using strange.extensions.command.api;
using strange.extensions.injector.api;

namespace com.elroria.warlands.maintenance.config
{
	/// <summary>
	/// A started maintenance opens the maintenance dialog; its end is only signalled.
	/// </summary>
	public class MaintenanceConfig : AStrangeConfig
	{
		public override void SetupBindings(IInjectionBinder injectionBinder)
		{
			base.SetupBindings(injectionBinder);

			// A single instance is bound, so every injection of this signal gets the same object.
			BindSingleton<MaintenanceEndedSignal>(injectionBinder);
		}

		public override void SetupCommandBindings(ICommandBinder commandBinder)
		{
			base.SetupCommandBindings(commandBinder);

			commandBinder.Bind<MaintenanceStartedSignal>().To<ShowMaintenanceCommand>();
		}
	}
}
