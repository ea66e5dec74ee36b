/*
 * Builds a single player rank request from the injected RankingFiltersVO and sends it with the
 * GetSinglePlayerRank command, passing IgnoreLock as the lock behaviour.
 */
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using com.elroria.warlands.network.messageHandling;
using com.elroria.warlands.network.messageHandling.signal;
using Gen.Com.Elroria.Warlands.Base.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Data;
using Gen.Com.Elroria.Warlands.Protocol.Request.Ranking;
using strange.extensions.command.impl;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// Asks for the rank of the filters' target player in the filtered ranking, as the ranking tab
    /// asks for the own one; GetSinglePlayerRankResponseCommand reports it.
    /// </summary>
    public class GetSinglePlayerRankCommand : Command
    {
        [Inject]
        public RankingFiltersVO Filters { private get; set; }

        [Inject]
        public PlayerRankingModel PlayerRankingModel { private get; set; }

        [Inject]
        public PointsEventModel PointsEventModel { private get; set; }

        [Inject]
        public SendServerMessageSignal SendServerMessageSignal { private get; set; }

        public override void Execute()
        {
            // A set faction gives FACTION with the faction's id. For example, bracket 2 on the
            // Players tab gives LEVEL_BRACKET with cachedLevelbracketInfo[2].Id. The point type is
            // FEAR for Fear, POINTS_EVENT_POINTS for either points event tab and HONOR otherwise.
            // The filters' constructor leaves TargetId at 0 unless a caller sets it.
            var request = new RequestGetSinglePlayerRankNetwork
            {
                EventId = Filters.EventId,
                TargetId = Filters.TargetId,
                Filter = new DataRankingFilterNetwork { Value = Filters.RankingFilterType },
                FilterParam = Filters.GetFilterParam(PlayerRankingModel, PointsEventModel),
                PointType = new DataRankingPointTypeNetwork { Value = Filters.GetFilteredEnum() },
            };
            SendServerMessageSignal.Dispatch(DataMobileCommandNetwork.DataMobileCommandType.GetSinglePlayerRank, request, new LockConditionVO(GameLockBehaviourType.IgnoreLock));
        }
    }
}
