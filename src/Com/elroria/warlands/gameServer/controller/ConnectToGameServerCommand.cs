/*
 * Stores the chosen instance in GameServerNetworkConfigModel before connecting, so
 * SelectedInstanceVO names the server being connected to. Each run initializes the client with a
 * new SocketService and then connects with the instance's ip, port and zone.
 */
using Core.Net;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.network.lohmClient;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameServer.controller
{
    /// <summary>
    /// Keeps the chosen server in the model and connects the client to it; bound to
    /// ServerSelectedSignal.
    /// </summary>
    public class ConnectToGameServerCommand : Command
    {
        [Inject]
        public ServerInstanceVO ServerInstanceVO { private get; set; }

        [Inject]
        public GameServerNetworkConfigModel GameServerNetworkConfigModel { private get; set; }

        [Inject]
        public ILohmClient LohmClient { private get; set; }

        public override void Execute()
        {
            GameServerNetworkConfigModel.SelectedInstanceVO = ServerInstanceVO;
            LohmClient.Init(new SocketService());
            LohmClient.Connect(ServerInstanceVO.Ip, ServerInstanceVO.Port, ServerInstanceVO.Zone, true);
        }
    }
}
