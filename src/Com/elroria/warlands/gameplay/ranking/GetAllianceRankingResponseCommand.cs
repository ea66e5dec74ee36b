/*
 * Handles the server's answer to a request for a page of an alliance ranking. HandleResponse drops
 * answers that failed or lack a point type, builds one alliance-flagged page, and converts each
 * row through AllianceEntry. The model's update result then decides which of the two signals the
 * tab receives.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data.Ranking;
using Gen.Com.Elroria.Warlands.Protocol.Response.Ranking;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// Puts a page of an alliance ranking into the alliance ranking tables and hands it to the
    /// ranking tab, as GetPlayerRankingResponseCommand does for players. The own alliance's row
    /// is marked.
    /// </summary>
    public class GetAllianceRankingResponseCommand : AGameServerMessageCommand<ResponseGetAllianceRankingNetwork>
    {
        [Inject]
        public AllianceRankingModel AllianceRankingModel { private get; set; }

        [Inject]
        public RankingUpdatedSignal RankingUpdatedSignal { private get; set; }

        [Inject]
        public RankingCleanupSignal RankingCleanupSignal { private get; set; }

        public override void HandleResponse()
        {
            // A failed status or a missing point type ends the command without either signal, so
            // the tab gets no answer; PointType.Value is read below without a check.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.PointType == null)
            {
                return;
            }

            // IsAlliance lets RankingFiltersVOHelper.ConvertEnumToFilters map HONOR back to the
            // Alliances tab rather than Players; a missing filter becomes the enum's default
            // value.
            var response = new RankingResponseVO
            {
                Index = MessageObject.Index,
                RankingPointType = MessageObject.PointType.Value,
                RankingFilterType = MessageObject.Filter != null ? MessageObject.Filter.Value : default(DataRankingFilterNetwork.DataRankingFilterType),
                IsAlliance = true,
                Result = new List<RankingEntryVO>()
            };
            foreach (DataAllianceRankingRowNetwork row in MessageObject.Result)
            {
                response.Result.Add(AllianceEntry(row, MessageObject.EventId));
            }

            // The && short-circuits, so an empty page never reaches the model and always goes out
            // as an update.
            if (response.Result.Count > 0 && AllianceRankingModel.UpdateRankingTable(response))
            {
                RankingCleanupSignal.Dispatch(response);
            }
            else
            {
                RankingUpdatedSignal.Dispatch(response);
            }
        }

        /// <summary>
        /// Every row carries the message's event id. Rows are matched with the own alliance by
        /// entity id; with no own alliance (null), no row is marked.
        /// </summary>
        private RankingEntryVO AllianceEntry(DataAllianceRankingRowNetwork row, int eventId)
        {
            return new RankingEntryVO
            {
                Index = row.Rank,
                Score = row.SortValue,
                AllianceId = row.AllianceId,
                EntryName = row.AllianceName,
                Faction = (FactionEnum)row.FactionId,
                PointsEventId = eventId,
                IsOwnPlayer = GameEntityModel.OwnAlliance != null && GameEntityModel.OwnAlliance.GameEntityToken.EntityId == row.AllianceId
            };
        }
    }
}
