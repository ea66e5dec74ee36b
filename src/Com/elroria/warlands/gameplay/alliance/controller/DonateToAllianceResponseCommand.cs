using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Player;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// An accepted donation (its stocks come with the reply's entity updates) is reported to the
    /// donate dialog, which resets its amounts.
    /// </summary>
    public class DonateToAllianceResponseCommand : AGameServerMessageCommand<ResponseDonateToAllianceNetwork>
    {
        [Inject]
        public DonateToAllianceSucceededSignal DonateToAllianceSucceededSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                DonateToAllianceSucceededSignal.Dispatch();
            }
        }
    }
}
