/*
 * Handles the server's answer to a request for a page of a player ranking, building each row's
 * entry inline. PlayerRankingModel.UpdateRankingTable then decides between the cleanup and the
 * update signal. Unlike the alliance version, it leaves IsAlliance false, keeps the alliance name
 * as the tagline and matches rows against the own player.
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
    /// Puts a page of a player ranking into the player ranking tables and hands it to the ranking
    /// tab: as a cleanup when the table outgrew its size and was cut to the page's end, else as an
    /// update. The own player's row is marked.
    /// </summary>
    public class GetPlayerRankingResponseCommand : AGameServerMessageCommand<ResponseGetPlayerRankingNetwork>
    {
        [Inject]
        public PlayerRankingModel PlayerRankingModel { private get; set; }

        [Inject]
        public RankingUpdatedSignal RankingUpdatedSignal { private get; set; }

        [Inject]
        public RankingCleanupSignal RankingCleanupSignal { private get; set; }

        public override void HandleResponse()
        {
            // Without an OK status or a point type nothing is dispatched; PointType.Value is read
            // below without a check.
            if (MessageObject.StatusCode.Value != DataStatusCodeNetwork.DataStatusCodeType.OK || MessageObject.PointType == null)
            {
                return;
            }

            // IsAlliance stays false, so HONOR maps back to the Players tab; a missing filter
            // becomes the enum's default.
            var response = new RankingResponseVO
            {
                Index = MessageObject.Index,
                RankingPointType = MessageObject.PointType.Value,
                RankingFilterType = MessageObject.Filter != null ? MessageObject.Filter.Value : default(DataRankingFilterNetwork.DataRankingFilterType),
                Result = new List<RankingEntryVO>()
            };
            foreach (DataPlayerRankingRowNetwork row in MessageObject.Result)
            {
                // The row's alliance name becomes its tagline.
                response.Result.Add(new RankingEntryVO
                {
                    Index = row.Rank,
                    Score = row.SortValue,
                    PlayerId = row.PlayerId,
                    AllianceId = row.AllianceId,
                    EntryName = row.PlayerName,
                    EntryTagline = row.AllianceName,
                    Faction = (FactionEnum)row.FactionId,
                    PointsEventId = MessageObject.EventId,
                    IsOwnPlayer = row.PlayerId == GameEntityModel.OwnPlayer.GameEntityToken.EntityId
                });
            }

            // An empty page skips the model and goes out as an update.
            if (response.Result.Count > 0 && PlayerRankingModel.UpdateRankingTable(response))
            {
                RankingCleanupSignal.Dispatch(response);
            }
            else
            {
                RankingUpdatedSignal.Dispatch(response);
            }
        }
    }
}
