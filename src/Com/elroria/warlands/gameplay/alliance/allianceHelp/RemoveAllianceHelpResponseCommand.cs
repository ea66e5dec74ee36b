/*
 * On an OK reply, removes the help with the returned HelpId from AllianceHelpModel, then
 * dispatches that id so listeners can drop it. Removing an id the model lacks does nothing, but
 * the signal still fires.
 */
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    public class RemoveAllianceHelpResponseCommand : AGameServerMessageCommand<ResponseRemoveAllianceHelpNetwork>
    {
        [Inject]
        public AllianceHelpModel AllianceHelpModel { private get; set; }

        [Inject]
        public AllianceHelpRemovedResponseSignal AllianceHelpRemovedResponseSignal { private get; set; }
        
        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                AllianceHelpModel.RemoveAllianceHelpById(MessageObject.HelpId);
                AllianceHelpRemovedResponseSignal.Dispatch(MessageObject.HelpId);
            }
        }
    }
}
