using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Response.Tax;

namespace com.elroria.warlands.gameplay.taxCollection
{
    /// <summary>
    /// An accepted tax collection reports the collected coins and the server's new fill time to
    /// the tax panel; a refused one reports nothing.
    /// </summary>
    public class CollectTaxesResponseCommand : AGameServerMessageCommand<ResponseCollectTaxesNetwork>
    {
        [Inject]
        public TaxCollectionResponseSignal TaxCollectionResponseSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode != null && MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                TaxCollectionResponseSignal.Dispatch(MessageObject.CollectedCoins, MessageObject.TaxCollectionTimeDelta);
            }
        }
    }
}
