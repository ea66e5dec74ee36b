/*
 * Keeps the binder it is given so that the static console handlers, which get no injection, can
 * fetch shared instances from it. A handler run before Register finds the binder still null.
 */
using Opencoding.CommandHandlerSystem;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameplay.location.console
{
	/// <summary>
	/// Debug console commands for the location (castle) view.
	/// </summary>
	public static class LocationConsoleCommands
	{
		private static IInjectionBinder injectionBinder;

		public static void Register(IInjectionBinder binder)
		{
			injectionBinder = binder;
			CommandHandlers.RegisterCommandHandlers(typeof(LocationConsoleCommands));
		}

		[CommandHandler(Description = "Applies the location view configuration again")]
		private static void LocationReloadViewConfiguration()
		{
			injectionBinder.GetInstance<LocationViewConfigurationChangedSignal>().Dispatch();
		}
	}
}
