using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.kingdoms.controller.signals.sendDialog;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.progressTracking.enums;
using com.elroria.warlands.gameplay.progressTracking.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Applies the entity updates of a trade that arrived at once (the resources reach the
    /// member's area); the kingdom's transport is no longer under way.
    /// </summary>
    public class SkipTradingResponseCommand : AGameServerMessageCommand<ResponseSkipTradingNetwork>
    {
        [Inject]
        public UpdateProgressEntrySignal UpdateProgressEntrySignal { private get; set; }

        [Inject]
        public KingdomTransferProgressTrackingUpdatedSignal KingdomTransferProgressTrackingUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                UpdateProgressEntrySignal.Dispatch(0, ProgressTrackingType.SendAllianceResources, (KingdomType)MessageObject.XmlKingdomId);
                KingdomTransferProgressTrackingUpdatedSignal.Dispatch();
            }
        }
    }
}
