/*
 * Handles the server's answer to a request for one alliance's rank, which arrives as a single row
 * rather than a page. The row becomes one entry and, when it belongs to the own alliance, is also
 * stored as the own alliance's entry. It is then wrapped into a one-row page that starts at its
 * rank, merged into the model's tables and announced.
 */
using System.Collections.Generic;
using com.elroria.warlands.gameplay.network.controller;
using com.elroria.warlands.gameplay.player;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Response.Ranking;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// Turns a single alliance rank into one alliance ranking entry: kept as the own alliance's
    /// entry when it is the own alliance, stored in the alliance ranking tables and reported as
    /// GetSinglePlayerRankResponseCommand reports a player's. A missing entry reports nothing.
    /// </summary>
    public class GetSingleAllianceRankResponseCommand : AGameServerMessageCommand<ResponseGetSingleAllianceRankNetwork>
    {
        [Inject]
        public AllianceRankingModel AllianceRankingModel { private get; set; }

        [Inject]
        public SingleRankingUpdatedSignal SingleRankingUpdatedSignal { private get; set; }

        public override void HandleResponse()
        {
            // A null Result is rejected here as well, because the entry reads its fields directly.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.Result == null || MessageObject.PointType == null)
            {
                return;
            }

            var entry = new RankingEntryVO
            {
                Index = MessageObject.Result.Rank,
                Score = MessageObject.Result.SortValue,
                AllianceId = MessageObject.Result.AllianceId,
                EntryName = MessageObject.Result.AllianceName,
                Faction = (FactionEnum)MessageObject.Result.FactionId,
                PointsEventId = MessageObject.EventId
            };
            // OwnAlliance is null for a player without an alliance; the entry is then neither
            // marked nor stored.
            if (GameEntityModel.OwnAlliance != null && GameEntityModel.OwnAlliance.GameEntityToken.EntityId == entry.AllianceId)
            {
                entry.IsOwnPlayer = true;
                AllianceRankingModel.PlayerAllianceRankingEntry = entry;
            }

            var response = new RankingResponseVO
            {
                Index = entry.Index,
                RankingPointType = MessageObject.PointType.Value,
                RankingFilterType = MessageObject.Filter != null ? MessageObject.Filter.Value : default(DataRankingFilterNetwork.DataRankingFilterType),
                IsAlliance = true,
                Result = new List<RankingEntryVO> { entry }
            };
            // The boolean result of UpdateRankingTable is ignored. Unlike the page commands, every
            // OK answer goes out through SingleRankingUpdatedSignal and never through the cleanup
            // signal.
            AllianceRankingModel.UpdateRankingTable(response);
            SingleRankingUpdatedSignal.Dispatch(response);
        }
    }
}
