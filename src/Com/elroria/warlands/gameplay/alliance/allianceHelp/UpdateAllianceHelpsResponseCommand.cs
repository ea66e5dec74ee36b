/*
 * Rebuilds AllianceHelpModel from the complete list of helps sent by the server. On an OK status
 * it clears the model and converts each server help into an AllianceHelpVO. Ownership, help
 * permission, member data and kingdom are worked out against the own player before each entry is
 * added. One full-update signal follows, and other status codes leave the model untouched.
 */
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    public class UpdateAllianceHelpsResponseCommand : AGameServerMessageCommand<ResponseUpdateAllianceHelpsNetwork>
    {
        [Inject]
        public AllianceHelpModel AllianceHelpModel { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public AllianceHelpFullUpdateSignal AllianceHelpFullUpdateSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                // Clearing first makes this a full replacement. Helps missing from the reply
                // disappear, and ids that were already stored do not hit the duplicate-key throw
                // in AddAllianceHelp.
                AllianceHelpModel.ClearHelps();

                int playerId = GameEntityModelReader.OwnPlayer.PlayerData.PlayerId;

                foreach (var serverHelp in MessageObject.AllianceHelps)
                {
                    // Member data is null when the player has no own alliance, so entries still
                    // load without one.
                    var member = GameEntityModelReader.OwnAlliance != null ? AlliancesModel.GetMember(GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId, serverHelp.MemberId) : null;

                    AllianceHelpVO helpVO = new AllianceHelpVO()
                    {
                        HelpId = serverHelp.HelpId,
                        MemberId = serverHelp.MemberId,
                        MemberVO = member,
                        AllianceId = serverHelp.AllianceId,
                        AreaId = serverHelp.AreaId,
                        XmlId = serverHelp.XmlId,
                        HelpingMembers = serverHelp.HelpingMembers,
                        MaxCapacity = serverHelp.MaxCapacity,
                        ItemXml = BalancingXmlModel.GetItemVO(serverHelp.XmlId),
                        IsMine = serverHelp.MemberId == playerId,
                        HelpAllowed = serverHelp.HelpingMembers.IndexOf(playerId) == -1,
                        KingdomType = serverHelp.MemberId == playerId ? GameEntityModelReader.GetArea(serverHelp.AreaId).KingdomType : KingdomType.Limbo
                    };

                    // HelpIds have to be unique within the reply, because a repeat would throw
                    // after the clear and stop the loop before the signal.
                    AllianceHelpModel.AddAllianceHelp(helpVO);
                }
                
                AllianceHelpFullUpdateSignal.Dispatch();
            }
        }
    }
}
