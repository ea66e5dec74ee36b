/*
 * Handles the server's reply to a help request by building an AllianceHelpVO from the returned
 * help, adding it to AllianceHelpModel and dispatching the ask-response signal. When the help's
 * MemberId is the own player, the entry is marked as own, takes its area's kingdom type and
 * triggers a toast. Other members' entries get KingdomType.Limbo. Non-OK replies change nothing.
 */
using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.balancing.model;
using com.elroria.warlands.gameplay.gameEntity.entities.area.enums;
using com.elroria.warlands.gameplay.gameEntity.model;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.uiSystem;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;
using Elroria.Core.Localization;
using UnityEngine;

namespace com.elroria.warlands.gameplay.alliance.allianceHelp
{
    public class AskForAllianceHelpResponseCommand : AGameServerMessageCommand<ResponseAskForAllianceHelpNetwork>
    {
        [Inject]
        public AllianceHelpModel AllianceHelpModel { private get; set; }

        [Inject]
        public AllianceHelpAskResponseSignal AllianceHelpAskResponseSignal { private get; set; }

        [Inject]
        public IGameEntityModelReader GameEntityModelReader { private get; set; }

        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public BalancingXmlModel BalancingXmlModel { private get; set; }

        [Inject]
        public ShowToastSignal ShowToastSignal { private get; set; }
        
        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value == DataStatusCodeNetwork.DataStatusCodeType.OK)
            {
                int playerId = GameEntityModelReader.OwnPlayer.PlayerData.PlayerId;

                var serverHelp = MessageObject.AllianceHelp;
                // HelpAllowed turns false once the own player id appears in HelpingMembers.
                // GetArea is called only for own helps, so other members' areas need not be known
                // locally.
                AllianceHelpVO helpVO = new AllianceHelpVO()
                {
                    HelpId = serverHelp.HelpId,
                    MemberId = serverHelp.MemberId,
                    MemberVO = AlliancesModel.GetMember(GameEntityModelReader.OwnAlliance.GameEntityToken.EntityId, serverHelp.MemberId),
                    AllianceId = serverHelp.AllianceId,
                    AreaId = serverHelp.AreaId,
                    XmlId = serverHelp.XmlId,
                    ItemXml = BalancingXmlModel.GetItemVO(serverHelp.XmlId),
                    HelpingMembers = serverHelp.HelpingMembers,
                    MaxCapacity = serverHelp.MaxCapacity,
                    IsMine = serverHelp.MemberId == playerId,
                    HelpAllowed = serverHelp.HelpingMembers.IndexOf(playerId) == -1,
                    KingdomType = serverHelp.MemberId == playerId ? GameEntityModelReader.GetArea(serverHelp.AreaId).KingdomType : KingdomType.Limbo
                };

                // Only helps owned by the own player produce a toast.
                if (serverHelp.MemberId == playerId)
                {
                    DisplayToastNotification();
                }

                // AddAllianceHelp throws if this HelpId is already stored, for example when a full
                // update already delivered the help.
                AllianceHelpModel.AddAllianceHelp(helpVO);
                AllianceHelpAskResponseSignal.Dispatch();
            }
        }

        private void DisplayToastNotification()
        {
            // Built from the two localization keys, the alliance-help icon and KingdomType.Limbo,
            // then dispatched at once.
            ToastVO toastVO = new ToastVO(Localize.Text("alliance_allianceHelp_helpReceived_title"), Localize.Text("alliance_allianceHelp_helpRequested_title"), ToastIconType.AllianceHelp, KingdomType.Limbo);
            ShowToastSignal.Dispatch(toastVO);
        }
    }
}
