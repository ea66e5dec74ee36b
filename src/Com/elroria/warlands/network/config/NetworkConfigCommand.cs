/*
 * Registers the network layer with the StrangeIoC binders. It binds singletons for the client, the
 * persistence and server command models, and the connection signals. It binds signals to the
 * commands they run, and it maps server command types from the protocol enum to the commands that
 * handle their responses. The three methods override AGameplayConfig hooks, and that base class
 * decides when each one runs.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.controller;
using com.elroria.warlands.network.lohmClient;
using com.elroria.warlands.network.messageHandling.controller;
using com.elroria.warlands.network.messageHandling.model;
using com.elroria.warlands.network.messageHandling.signal;
using com.elroria.warlands.network.model;
using com.elroria.warlands.network.signal;
using com.elroria.warlands.startup.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using strange.extensions.command.api;
using strange.extensions.injector.api;
using Source.com.elroria.warlands.account.controller;
using Source.com.elroria.warlands.account.signals;


namespace com.elroria.warlands.network.config
{
		public class NetworkConfigCommand : AGameplayConfig
		{
			public override void SetupBindings(IInjectionBinder injectionBinder)
			{
				injectionBinder.Bind<GameStatePersistenceModel>().To<GameStatePersistenceModel>().ToSingleton();

				// Every ILohmClient injection gets this one LohmClient instance, so the reconnect,
				// resume, dispose and console commands all act on the same connection.
				injectionBinder.Bind<ILohmClient>().To<LohmClient>().ToSingleton();

				injectionBinder.Bind<IServerCommandModel>().To<ServerCommandModel>().ToSingleton();
				injectionBinder.Bind<IServerCoreCommandModel>().To<ServerCoreCommandModel>().ToSingleton();

				// Binding these signals as singletons means every class that injects one
				// dispatches the same instance that the command bindings below listen to.
				injectionBinder.Bind<LohmClientConnectionLostSignal>().To<LohmClientConnectionLostSignal>().ToSingleton();
				injectionBinder.Bind<LohmClientConnectionEstablishedSignal>().To<LohmClientConnectionEstablishedSignal>().ToSingleton();
				injectionBinder.Bind<LohmClientConnectionFailedSignal>().To<LohmClientConnectionFailedSignal>().ToSingleton();

				injectionBinder.Bind<LohmClientReconnectStartSignal>().To<LohmClientReconnectStartSignal>().ToSingleton();

				injectionBinder.Bind<ReconnectLohmClientSignal>().To<ReconnectLohmClientSignal>().ToSingleton();
			}

			public override void SetupCommandBindings(ICommandBinder commandBinder)
			{
				// Disposes the shared client when the game loop is torn down.
				commandBinder.Bind<GameLoopDestroyedSignal>().To<LohmClientDisposeCommand>();

				// Lost and failed connections both run ConnectionLostCommand, which passes the
				// problem on through ReconnectLohmClientSignal to ReconnectLohmClientCommand.
				commandBinder.Bind<LohmClientConnectionLostSignal>().To<ConnectionLostCommand>();
				commandBinder.Bind<LohmClientConnectionFailedSignal>().To<ConnectionLostCommand>();
				commandBinder.Bind<ReconnectLohmClientSignal>().To<ReconnectLohmClientCommand>();

				commandBinder.Bind<LohmClientResponseSignal>().To<LohmClientResponseCommand>();

				commandBinder.Bind<SendServerMessageSignal>().To<SendServerMessageCommand>();
				commandBinder.Bind<SendCoreServerMessageSignal>().To<SendCoreServerMessageCommand>();

				// On app resume, CheckAppResumeConnectionCommand reconnects if the shared client
				// is disconnecting or disconnected.
				commandBinder.Bind<ApplicationResumedSignal>().To<CheckAppResumeConnectionCommand>();
				
				commandBinder.Bind<InvalidEmailTreatmentSignal>().To<InvalidEmailFixCommand>();
			}

			/// <summary>
			/// Each mapping ties one DataMobileCommandType to its response command. Logout runs
			/// ServerForcedDisconnectCommand, and LoginFinished runs LoginFinishedCommand.
			/// </summary>
			protected override void SetupServerCommandBindings()
			{
				MapServerCommand<com.elroria.warlands.commons.controller.response.CheatNetworkResponseCommand>(DataMobileCommandNetwork.DataMobileCommandType.Cheat);
				MapServerCommand<com.elroria.warlands.commons.controller.response.DisplayMessageResponseCommand>(DataMobileCommandNetwork.DataMobileCommandType.DisplayMessage);
				MapServerCommand<ServerForcedDisconnectCommand>(DataMobileCommandNetwork.DataMobileCommandType.Logout);
				MapServerCommand<LoginFinishedCommand>(DataMobileCommandNetwork.DataMobileCommandType.LoginFinished);
			}
		}
}
