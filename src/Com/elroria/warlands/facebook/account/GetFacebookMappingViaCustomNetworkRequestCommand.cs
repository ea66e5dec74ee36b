/*
 * Sends the same get-mapping request as the main-server command, but over an injected parallel
 * connection to another server, using command id 1022, which that connection watches for the
 * reply. Nothing is sent when the token from the base class is empty.
 */
using System;
using Com.Quabeto.Core.Protocol.Facebook;
using Core.Net;
using com.elroria.warlands.facebook.account.command;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.uiSystem.events;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.gameplay.gameEntity.entities;

namespace com.elroria.warlands.facebook.account
{
    public class GetFacebookMappingViaCustomNetworkRequestCommand : AFacebookMappingCommand
    {
        [Inject]
        public ParallelConnectionHandler ConnectionHandler { get; set; }

        public override void SendCoreMessage()
        {
            if (!String.IsNullOrEmpty(token))
            {
                var data = new FacebookGetMappingRequestMsg();
                data.FacebookToken = token;
                data.FacebookAppId = facebookAppId;
                data.FacebookId = facebookId;
                ConnectionHandler.SendBinaryServerCommand(1022, data);
            }
        }
    }
}
