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
    /// Applies the entity updates of a started trade (the resources leave the own area) and
    /// tracks the transport of the kingdom (the trading tab shows it and offers its arrival now);
    /// the trading tab's callback then reads the trading time.
    /// </summary>
    public class StartTradingResponseCommand : AGameServerMessageCommand<ResponseStartTradingNetwork>
    {
        [Inject]
        public UpdateProgressEntrySignal UpdateProgressEntrySignal { private get; set; }

        [Inject]
        public KingdomTransferProgressTrackingUpdatedSignal KingdomTransferProgressTrackingUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                UpdateProgressEntrySignal.Dispatch(MessageObject.TradingTime, ProgressTrackingType.SendAllianceResources, (KingdomType)MessageObject.MapId);
                KingdomTransferProgressTrackingUpdatedSignal.Dispatch();
            }
        }
    }
}
