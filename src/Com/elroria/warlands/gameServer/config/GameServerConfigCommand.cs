/*
 * Registers the game server network and world assignment models and three game server signals as
 * singletons in the injection binder.
 */
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.signal;
using com.elroria.warlands.startup.strange;

namespace com.elroria.warlands.gameServer.config
{
	public class GameServerConfigCommand : AStrangeConfig
	{
		public override void SetupBindings(strange.extensions.injector.api.IInjectionBinder injectionBinder)
		{
			// The base bindings are set up first, and the game server ones are added after them.
			base.SetupBindings(injectionBinder);
			injectionBinder.Bind<GameServerNetworkConfigModel>().To<GameServerNetworkConfigModel>().ToSingleton();
			injectionBinder.Bind<WorldAssignmentWebserviceModel>().To<WorldAssignmentWebserviceModel>().ToSingleton();
			injectionBinder.Bind<ServerSelectedSignal>().To<ServerSelectedSignal>().ToSingleton();
			injectionBinder.Bind<ShowServerSelectionDialogSignal>().To<ShowServerSelectionDialogSignal>().ToSingleton();
			injectionBinder.Bind<GameServersInitializedSignal>().To<GameServersInitializedSignal>().ToSingleton();
		}
}
}
