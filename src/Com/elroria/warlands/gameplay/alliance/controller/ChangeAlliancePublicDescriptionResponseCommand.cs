/*
 * Handles the reply to a description change. The alliance to change is not read from the reply but
 * taken from the game entity model's own alliance, and that alliance must already be stored in the
 * alliances model. The views then refresh through AllianceDataUpdatedSignal.
 */
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// An accepted description gives the own alliance its new description and tells the alliance
    /// views.
    /// </summary>
    public class ChangeAlliancePublicDescriptionResponseCommand : AGameServerMessageCommand<ResponseChangeAlliancePublicDescriptionNetwork>
    {
        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public AllianceDataUpdatedSignal AllianceDataUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            // Without an own alliance there is nothing to change, so the lookup is skipped and
            // null falls through to the guard below.
            AllianceVO alliance = GameEntityModel.OwnAlliance != null ? AlliancesModel.GetAlliance(GameEntityModel.OwnAlliance.GameEntityToken.EntityId) : null;
            // A failed status or an own alliance missing from the alliances model ends here, with
            // no signal.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || alliance == null)
            {
                return;
            }
            alliance.Description = MessageObject.Description;
            AllianceDataUpdatedSignal.Dispatch(alliance.AllianceID);
        }
    }
}
