/*
 * Handles the server's reply to a rename. The alliance is looked up by the id the reply carries,
 * so a rename of an alliance the model has not stored yet is dropped. Otherwise the views learn of
 * the change through AllianceDataUpdatedSignal with that alliance's id.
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
    /// An accepted rename gives the known alliance its new name and tells the alliance views.
    /// </summary>
    public class ChangeAllianceNameResponseCommand : AGameServerMessageCommand<ResponseChangeAllianceNameNetwork>
    {
        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public AllianceDataUpdatedSignal AllianceDataUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            AllianceVO alliance = AlliancesModel.GetAlliance(MessageObject.AllianceId);
            // A failed status or an unknown alliance leaves the model and the views untouched, and
            // no signal goes out.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || alliance == null)
            {
                return;
            }
            alliance.Name = MessageObject.NewName;
            AllianceDataUpdatedSignal.Dispatch(alliance.AllianceID);
        }
    }
}
