/*
 * Receives the server's player-research update reply. HandleResponse tests the status code for OK,
 * and neither outcome changes client state or dispatches a signal.
 */
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Research;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    public class UpdatePlayerResearchResponseCommand : AGameServerMessageCommand<ResponseUpdatePlayerResearchNetwork>
    {
        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                
            }
        }
    }
}
