using Gen.Com.Elroria.Warlands.Protocol.Data;

namespace com.elroria.warlands.gameplay.ranking
{
    /// <summary>
    /// Maps the client's ranking tabs to the server's ranking point types and back. Players and
    /// alliances are both ranked by honor; the alliance flag tells them apart on the way back.
    /// </summary>
    public static class RankingFiltersVOHelper
    {
        public static DataRankingPointTypeNetwork.DataRankingPointTypeType ConvertFiltersToEnum(RankingType rankingType)
        {
            switch (rankingType)
            {
                case RankingType.Fear:
                    return DataRankingPointTypeNetwork.DataRankingPointTypeType.FEAR;
                case RankingType.PointsEvent:
                case RankingType.PointsEventAlliance:
                    return DataRankingPointTypeNetwork.DataRankingPointTypeType.POINTS_EVENT_POINTS;
                default:
                    return DataRankingPointTypeNetwork.DataRankingPointTypeType.HONOR;
            }
        }

        public static RankingType ConvertEnumToFilters(DataRankingPointTypeNetwork.DataRankingPointTypeType pointType, bool isAlliance)
        {
            switch (pointType)
            {
                case DataRankingPointTypeNetwork.DataRankingPointTypeType.FEAR:
                    return RankingType.Fear;
                case DataRankingPointTypeNetwork.DataRankingPointTypeType.POINTS_EVENT_POINTS:
                    return isAlliance ? RankingType.PointsEventAlliance : RankingType.PointsEvent;
                default:
                    return isAlliance ? RankingType.Alliances : RankingType.Players;
            }
        }
    }
}
