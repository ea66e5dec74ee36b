using System.Linq;
using com.elroria.warlands.gameplay.player;
using com.elroria.warlands.gameplay.specialEvents.pointsEvent;
using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// What a ranking request asks for: the ranking (tab), an optional faction, the level bracket
    /// (-1 unset; 0 is a bracket only in points event rankings), the first rank of the page, the
    /// points event and the player or alliance a single rank is asked for.
    /// </summary>
    public class RankingFiltersVO
    {
        public RankingFiltersVO(RankingType ranking, FactionEnum? faction, int levelBracket, int startingPosition, int eventId)
        {
            Ranking = ranking;
            Faction = faction;
            LevelBracket = levelBracket;
            StartingPosition = startingPosition;
            EventId = eventId;
        }

        public RankingType Ranking { get; set; }

        public FactionEnum? Faction { get; set; }

        public int LevelBracket { get; set; }

        public int StartingPosition { get; set; }

        public int EventId { get; set; }

        public int TargetId { get; set; }

        /// <summary>
        /// The period of the points event whose ranking is asked for.
        /// </summary>
        public PointsEventType PointsEventType { get; set; }

        public bool IsAlliance
        {
            get { return Ranking == RankingType.Alliances || Ranking == RankingType.PointsEventAlliance; }
        }

        /// <summary>
        /// A faction filters by faction before any level bracket.
        /// </summary>
        public DataRankingFilterNetwork.DataRankingFilterType RankingFilterType
        {
            get
            {
                if (Faction != null)
                {
                    return DataRankingFilterNetwork.DataRankingFilterType.FACTION;
                }
                bool isPointsEvent = Ranking == RankingType.PointsEvent || Ranking == RankingType.PointsEventAlliance;
                if (LevelBracket > 0 || (isPointsEvent && LevelBracket == 0))
                {
                    return DataRankingFilterNetwork.DataRankingFilterType.LEVEL_BRACKET;
                }
                return DataRankingFilterNetwork.DataRankingFilterType.OVERALL;
            }
        }

        /// <summary>
        /// The parameter of the filter: the faction's id, or the item id of the level bracket (of
        /// the weekly event table when the running points event uses one of its brackets); 0
        /// for the overall ranking.
        /// </summary>
        public int GetFilterParam(PlayerRankingModel playerRankingModel, PointsEventModel pointsEventModel)
        {
            switch (RankingFilterType)
            {
                case DataRankingFilterNetwork.DataRankingFilterType.FACTION:
                    return (int)Faction.Value;
                case DataRankingFilterNetwork.DataRankingFilterType.LEVEL_BRACKET:
                    if (Ranking != RankingType.PointsEvent && Ranking != RankingType.PointsEventAlliance)
                    {
                        return playerRankingModel.cachedLevelbracketInfo[LevelBracket].Id;
                    }
                    PointsEventVO pointsEvent;
                    var weekly = playerRankingModel.cachedWeeklyPointsEventLevelbracketInfo;
                    if (pointsEventModel.TryGetEventVO(PointsEventType.ConvertToServerType(IsAlliance), out pointsEvent)
                        && weekly.ContainsKey(LevelBracket) && weekly.Values.Any(bracket => bracket.Id == pointsEvent.LevelBracketXmlId))
                    {
                        return weekly[LevelBracket].Id;
                    }
                    return playerRankingModel.cachedPointsEventLevelbracketInfo[LevelBracket].Id;
                default:
                    return 0;
            }
        }

        public DataRankingPointTypeNetwork.DataRankingPointTypeType GetFilteredEnum()
        {
            return RankingFiltersVOHelper.ConvertFiltersToEnum(Ranking);
        }
    }
}
