/*
 * Declares the signal types that carry the Facebook account-mapping flow between commands: login
 * and logout triggers, get and set mapping requests, and their outcomes. Typed signals carry
 * payloads such as the mapping response, an error code, a parallel connection for querying another
 * server, or profile data with its picture texture. None of them adds behaviour.
 */
using Assets.Source.com.elroria.warlands.facebook.model;
using com.elroria.warlands.facebook.account.command;
using com.elroria.warlands.uiSystem;
using com.elroria.warlands.uiSystem.events;
using Com.Quabeto.Core.Protocol.Facebook;
using strange.extensions.signal.impl;
using UnityEngine;

namespace com.elroria.warlands.facebook.account
{
    public class DeleteFacebookMappingRequestSignal : Signal
    {
    }

    public class FacebookGetMappingErrorSignal : Signal<uint>
    {
    }
    public class FacebookLoginSignal : Signal
    {
    }
    public class FacebookLogoutSignal : Signal
    {
    }

    public class FacebookMappingExistsSignal : Signal<FacebookGetMappingResponseMsg>
    {
    }

    public class GetFacebookMappingRequestSignal : Signal
    {
    }

    public class GetFacebookMappingViaCustomNetworkRequestSignal : Signal<ParallelConnectionHandler>
    {
    }

    public class FacebookProfileInfoReceivedSignal : Signal<FacebookUserDataJson, Texture2D>
    {
    }

    public class NoFacebookAccountMappingSignal : Signal
    {
    }

    public class SetFacebookMappingRequestSignal : Signal
    {
    }

    /// <summary>
    /// Carries whether binding succeeded and the raw server response code.
    /// </summary>
    public class SetFacebookMappingResponseProcessedSignal : Signal<bool,uint>
    {
    }

    public class VerifyBoundFacebookIdSignal : Signal
    {
    }
}
