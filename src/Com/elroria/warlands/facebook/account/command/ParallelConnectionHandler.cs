/*
 * Wraps a separate socket service, looked up through Modularity under a fixed name, for talking to
 * a second game server alongside the main connection. Connect stores the target instance,
 * subscribes its handlers and opens the socket. Socket callbacks update IsConnected and are
 * re-raised as plain events, with both connection failure and connection loss raised as
 * ConnectionLost. Incoming messages are forwarded only when their command id is in the watched
 * set. Disconnect disposes the service, so using it again needs a new Connect.
 */
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.uiSystem.events;
using Core;
using Core.Net;
using System;
using System.Collections.Generic;

namespace com.elroria.warlands.facebook.account.command
{
    public class ParallelConnectionHandler
    {
        public event GenericEvent ConnectionEstablished;
        public event GenericEvent ConnectionLost;
        public event GenericEvent<BinaryServerCommand> Message;



        public ParallelConnectionHandler(LogMessageType logType, HashSet<int> commandIdsToWatch, object owner)
        {
            this.logType = logType;
            this.commandIdsToWatch = commandIdsToWatch;
            // Only the owner's type name is kept, not the owner itself.
            this.ownerString = owner.GetType().ToString();
        }

        public bool IsConnected
        {
            get;
            private set;
        }

        public ServerInstanceVO Server
        {
            get;
            private set;
        }

        private ISocketService service;
        private LogMessageType logType;
        private String ownerString;
        private HashSet<int> commandIdsToWatch;



        public void Connect(ServerInstanceVO server)
        {
            Server = server;
            // When no service is registered under this name, Connect returns early and raises no
            // event.
            service = Modularity.GetService<ISocketService>("SwitchAccountNetwork");
            if (service == null)
            {
                return;
            }
            service.OnConnectedHandler += OnConnected;
            service.OnConnectionLostHandler += OnConnectionLost;
            service.OnConnectionFailedHandler += OnConnectionFailed;
            service.OnMessageReceivedHandler += OnMessageReceived;
            service.Connect(server.Ip, server.Port);
        }

        /// <summary>
        /// Serializes the protobuf message and sends it under the given id; it needs a prior
        /// Connect that found a service.
        /// </summary>
        public void SendBinaryServerCommand(int commandId, SilentOrbit.ProtocolBuffers.IProtoBuf command)
        {
            service.Send(new BinaryServerCommand(commandId, command.ToBytes()));
        }

        public void Disconnect()
        {
            service.Disconnect(true);
            service.Dispose();
        }
        private void OnConnectionFailed(ConnectionError error)
        {
            IsConnected = false;
            ConnectionLost.Fire();
        }
        private void OnConnectionLost()
        {
            IsConnected = false;
            ConnectionLost.Fire();
        }


        private void OnConnected()
        {
            IsConnected = true;
            ConnectionEstablished.Fire();
        }

        private void OnMessageReceived(BinaryServerCommand msg)
        {
            // Messages with any other command id are dropped.
            if (commandIdsToWatch.Contains(msg.CommandID))
            {
                Message.Fire(msg);
            }
        }
    }
}
