using com.elroria.warlands.gameplay.alliance.model;
using com.elroria.warlands.gameplay.alliance.signals;
using com.elroria.warlands.gameplay.alliance.vo;
using com.elroria.warlands.gameplay.network.controller;
using Gen.Com.Elroria.Warlands.Base.Entity.Api;
using Gen.Com.Elroria.Warlands.Base.Entity.Impl;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Base.Protocol.Response.Alliance;

namespace com.elroria.warlands.gameplay.alliance.controller
{
    /// <summary>
    /// Puts the members of a member list reply into their alliance in the alliances model (added
    /// with only its id when it is not known yet), with the leader among them, and tells the
    /// member list and the chat. A reply without members changes nothing.
    /// </summary>
    public class AllianceMembersInfoResponseCommand : AGameServerMessageCommand<ResponseAllianceMembersInfoNetwork>
    {
        [Inject]
        public AlliancesModel AlliancesModel { private get; set; }

        [Inject]
        public AllianceMemberListUpdatedSignal AllianceMemberListUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.Members.Count == 0)
            {
                return;
            }

            int allianceId = MessageObject.Members[0].AllianceId;
            AllianceVO alliance = AlliancesModel.GetAlliance(allianceId);
            if (alliance == null)
            {
                alliance = new AllianceVO { AllianceID = allianceId };
                AlliancesModel.SetAlliance(alliance);
            }

            // The list object stays, as the open views hold the alliance and read its members.
            alliance.Members.Clear();
            alliance.AllianceLeader = null;
            foreach (DataIAllianceMemberNetwork data in MessageObject.Members)
            {
                var member = new AllianceMemberVO
                {
                    ID = data.MembershipId,
                    Name = data.MemberName,
                    Rank = data.Rank != null ? data.Rank.Value : default(DataAllianceRankNetwork.DataAllianceRankType),
                    WeeklyResourceDonation = data.WeeklyResourceDonation,
                    WeeklyGemsDonation = data.WeeklyGemsDonation,
                    TotalResourceDonation = data.TotalResourceDonation,
                    TotalGemsDonation = data.TotalGemsDonation
                };
                alliance.Members.Add(member);
                if (member.Rank == DataAllianceRankNetwork.DataAllianceRankType.LEADER)
                {
                    alliance.AllianceLeader = member;
                }
            }

            AllianceMemberListUpdatedSignal.Dispatch();
        }
    }
}
