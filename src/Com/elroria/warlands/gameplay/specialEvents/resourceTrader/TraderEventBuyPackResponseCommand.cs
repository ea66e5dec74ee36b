/*
 * Command bound to the trader pack purchase response; its HandleResponse body is empty, so
 * receiving that response changes no state here.
 */
namespace com.elroria.warlands.gameplay.specialEvents.resourceTrader
{
    using gameplay.network.controller;
    using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Event;

    public class TraderEventBuyPackResponseCommand : AGameServerMessageCommand<ResponseTraderEventBuyPackNetwork>
    {
        #region Override methods

        public override void HandleResponse()
        {
        }

        #endregion
    }
}
