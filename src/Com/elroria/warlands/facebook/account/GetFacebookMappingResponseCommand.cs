/*
 * Routes the server's reply to a get-mapping request into the account flow's signals. Codes 10005,
 * 10051 and 10052 all dispatch the mapping-exists signal with the whole message, leaving the
 * player and zone comparison to the listener. Code 10053 reports that no mapping exists, but only
 * while Facebook is still logged in. Any other code dispatches the error signal with that code.
 * The message object comes from the generic base command.
 */
using com.elroria.warlands.gameplay.gameEntity.entities;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameServer.model;
using com.elroria.warlands.gameServer.vos;
using com.elroria.warlands.ggLog;
using com.elroria.warlands.preferences;
using com.elroria.warlands.preferences.enums;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Core.Net;
using Com.Quabeto.Core.Protocol.Facebook;
using com.elroria.warlands.account.enums;
using com.elroria.warlands.account.controller;
using com.elroria.warlands.account.vos;
using System.Diagnostics;
using com.elroria.warlands.account.signals;
using System;
using com.elroria.warlands.scenes.enums;
using com.elroria.warlands.startup.signal;
using com.elroria.warlands.gameplay.configuration;
using com.elroria.warlands.tracking.signal;
using com.elroria.warlands.facebook;
using Core;
using Elroria.Core.Localization;

namespace com.elroria.warlands.facebook.account
{
    public class GetFacebookMappingResponseCommand : AGameServerMessageCommand<FacebookGetMappingResponseMsg>
    {
        [Inject]
        public NoFacebookAccountMappingSignal NoFacebookAccountMappingSignal { get; set; }

        [Inject]
        public FacebookMappingExistsSignal FacebookMappingExistsSignal { get; set; }

        [Inject]
        public FacebookGetMappingErrorSignal FacebookGetMappingErrorSignal { get; set; }

        [Inject]
        public SocialModel SocialModel { get; set; }

        [Inject]
        public FacebookWrapper FacebookWrapper { get; set; }

        /// <summary>
        /// Any code without a case falls to ProcessError, so a newly used code needs its own case.
        /// </summary>
        public override void HandleResponse()
        {
            switch (MessageObject.ResponseCode)
            {
                case 10005:
                    ProcessMapping();
                    break;
                case 10053:
                    ProcessNoMapping();
                    break;
                case 10051:
                    ProcessWrongPlayer();
                    break;
                case 10052:
                    ProcessWrongServer();
                    break;
                default:
                    ProcessError();
                    break;

            }
        }

        /// <summary>
        /// A wrong server and a wrong player are both passed on as an existing mapping;
        /// FacebookLoginCommand compares player id and zone itself.
        /// </summary>
        private void ProcessWrongServer()
        {
            FacebookMappingExistsSignal.Dispatch(MessageObject);
        }

        private void ProcessWrongPlayer()
        {
            FacebookMappingExistsSignal.Dispatch(MessageObject);
        }

        private void ProcessMapping()
        {
            FacebookMappingExistsSignal.Dispatch(MessageObject);
        }

        /// <summary>
        /// A reply that arrives after logout is dropped, so the login flow issues no set-mapping
        /// request without a session.
        /// </summary>
        private void ProcessNoMapping()
        {
            if (FacebookWrapper.IsLoggedIn)
            {
                NoFacebookAccountMappingSignal.Dispatch();
            }
        }

        /// <summary>
        /// FacebookLoginCommand turns this into a mapping-error failure, a logout and the end of
        /// the flow.
        /// </summary>
        private void ProcessError()
        {
            FacebookGetMappingErrorSignal.Dispatch(MessageObject.ResponseCode);
        }

        /// <summary>
        /// The Conditional attributes mean calls to this method are compiled only when one of these
        /// symbols is defined.
        /// </summary>
        [Conditional("UNITY_STANDALONE_WIN"), Conditional("DEBUG"), Conditional("UNITY_EDITOR")]
        private void LogMapping()
        {
            String dataStr = "Data: email: ";
            dataStr += MessageObject.Email + ", pwd: ";
            dataStr += MessageObject.Password + ", gameId:";
            dataStr += MessageObject.GameId + ", instanceId: ";
            dataStr += MessageObject.InstanceId + ", networkId: ";
            dataStr += MessageObject.NetworkId + ", playerId: ";
            dataStr += MessageObject.PlayerId + "zoneId: ";
            dataStr += MessageObject.ZoneId;
        }

    }
}
