/*
 * Applies a server-pushed state change to a cached private offer and announces it. Quest ids
 * inside the private prime time ranges are dropped before the model lookup, and ids unknown to the
 * model are ignored. Otherwise the offer's iteration and state are updated before the
 * state-changed signal is dispatched, so listeners always read the new state.
 */
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.privateOfferSystem.signal;
using com.elroria.warlands.privateOfferSystem.utils;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer;
using log4net;
using strange.extensions.signal.impl;

namespace com.elroria.warlands.privateOfferSystem.controller.response
{
    public sealed class PrivateOfferStateChangeNetworkResponseCommand : AGameServerMessageCommand<ResponsePrivateOfferStateChangeNetwork>
    {
        [Inject]
        public PrivateOfferModel PrivateOfferModel { private get; set; }

        [Inject]
        public PrivateOfferStateChangedSignal PrivateOfferStateChangedSignal { private get; set; }
        
        public override void HandleResponse()
        {
            if (PrivateOfferPrivatePrimeTimeFilter.IsPrivatePrimeTime(MessageObject.QuestId))
            {
                return;
            }

            // The indexer returns null for an unknown quest id rather than throwing.
            PrivateOfferVO privateOfferVO = PrivateOfferModel[MessageObject.QuestId];
            if (privateOfferVO == null)
            {
                // We cannot give much feedback, so just ignore the problem
                return;
            }
            privateOfferVO.ChangeState(MessageObject.Iteration, MessageObject.StateId);
            PrivateOfferStateChangedSignal.Dispatch(privateOfferVO);
        }
    }
}
