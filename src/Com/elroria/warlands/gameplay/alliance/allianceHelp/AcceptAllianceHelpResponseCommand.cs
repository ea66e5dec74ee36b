/*
 * Applies the server's reply to accepting an alliance help. On an OK status it copies the
 * helping-member list from the reply into the stored help, recomputes whether the own player may
 * still help, and dispatches the updated entry. Other status codes are ignored.
 */
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    public class AcceptAllianceHelpResponseCommand : AGameServerMessageCommand<ResponseAcceptAllianceHelpNetwork>
    {
        [Inject]
        public AllianceHelpModel AllianceHelpModel { private get; set; }

        [Inject]
        public AllianceHelpAcceptedSignal AllianceHelpAcceptedSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                int playerId = GameEntityModelReader.OwnPlayer.PlayerData.PlayerId;

                // Returns null if the HelpId is not in the model, for example before the first
                // full update; such a reply is skipped.
                AllianceHelpVO helpVO = AllianceHelpModel
                    .GetAllianceHelpByHelpId(MessageObject.AllianceHelpView.HelpId);

                if (helpVO == null)
                {
                    return;
                }

                helpVO.HelpingMembers = MessageObject.AllianceHelpView.HelpingMembers;
                // HelpAllowed is true only while the own player id is absent from the list. For
                // example, members [12, 40] with own id 40 give false.
                helpVO.HelpAllowed = helpVO.HelpingMembers.IndexOf(playerId) == -1;

                AllianceHelpAcceptedSignal.Dispatch(helpVO);
            }
        }
    }
}
