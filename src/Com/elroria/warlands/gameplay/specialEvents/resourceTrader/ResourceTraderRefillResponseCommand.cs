/*
 * Command bound to the refill response; HandleResponse does no work, and the refill dialog closes
 * through its own reply callback instead.
 */
namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    using gameplay.network.controller;
    using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event;

    public class ResourceTraderRefillResponseCommand : AGameServerMessageCommand<ResponseResourceTraderRefillNetwork>
    {
        #region Override methods

        public override void HandleResponse()
        {
        }

        #endregion
    }
}
