using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.privateOfferSystem.model;
using com.elroria.warlands.privateOfferSystem.model.vos;
using com.elroria.warlands.specialEventSystem.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Privateoffer;

namespace com.elroria.warlands.privateOfferSystem.controller.response
{
    /// <summary>
    /// The server's remaining time of an offer whose timer ran out on the client: the offer's
    /// timer restarts from it, and the event stream and camps show the new time. An offer that is
    /// no longer known is ignored.
    /// </summary>
    public sealed class PrivateOfferRemainingTimeNetworkResponseCommand : AGameServerMessageCommand<ResponsePrivateOfferRemainingTimeNetwork>
    {
        [Inject]
        public PrivateOfferModel PrivateOfferModel { private get; set; }

        [Inject]
        public UpdatedSpecialEventsSignal UpdatedSpecialEventsSignal { private get; set; }

        public override void HandleResponse()
        {
            PrivateOfferVO privateOfferVO = PrivateOfferModel[MessageObject.OfferId];
            if (privateOfferVO == null)
            {
                return;
            }
            privateOfferVO.SetRemainingTime(MessageObject.RemainingTime);
            UpdatedSpecialEventsSignal.Dispatch();
        }
    }
}
