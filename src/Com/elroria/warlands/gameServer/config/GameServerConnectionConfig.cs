using com.elroria.warlands.gameServer.controller;
using com.elroria.warlands.gameServer.signal;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.network.messageHandling.controller;
using com.elroria.warlands.network.messageHandling.model;
using com.elroria.warlands.network.signal;
using com.elroria.warlands.startup.strange;
using strange.extensions.command.api;
using strange.extensions.injector.api;

namespace com.elroria.warlands.gameServer.config
{
    /// <summary>
    /// Connects to the server chosen at start-up (GameServerInitCommand) or in the server
    /// selection window, and keeps the requests waiting for their replies.
    /// </summary>
    public class GameServerConnectionConfig : AStrangeConfig
    {
        public override void SetupBindings(IInjectionBinder injectionBinder)
        {
            base.SetupBindings(injectionBinder);
            injectionBinder.Bind<PendingServerRequestsModel>().To<PendingServerRequestsModel>().ToSingleton();
        }

        public override void SetupCommandBindings(ICommandBinder commandBinder)
        {
            base.SetupCommandBindings(commandBinder);
            commandBinder.Bind<ServerSelectedSignal>().To<ConnectToGameServerCommand>();
            // Requests sent on a lost or replaced connection get no reply.
            commandBinder.Bind<LohmClientConnectionLostSignal>().To<ClearPendingServerRequestsCommand>();
            commandBinder.Bind<LohmClientReconnectStartSignal>().To<ClearPendingServerRequestsCommand>();
            commandBinder.Bind<PingRequestSignal>().To<PingRequestCommand>();
        }
    }
}
